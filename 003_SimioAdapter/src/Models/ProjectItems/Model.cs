/*
 * Model item holding a list of its experiments, sent over the service as a data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SimioAdapter.Models.ProjectItems
{
    [DataContract]
    public class Model : ProjectItem
    {
        private List<Experiment> experiments = null;
        [DataMember]
        public List<Experiment> Experiments { get => experiments; set => experiments = value; }
    }
}
