/*
 * Experiment item with a back link to its parent model and a list of its scenarios, both sent over
 * the service as data members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SimioAdapter.Models.ProjectItems
{
    [DataContract]
    public class Experiment : ProjectItem
    {
        private Model parentModel = null;
        private List<Scenario> scenarios = null;
        [DataMember]
        public Model ParentModel { get => parentModel; set => parentModel = value; }
        [DataMember]
        public List<Scenario> Scenarios { get => scenarios; set => scenarios = value; }
    }
}
