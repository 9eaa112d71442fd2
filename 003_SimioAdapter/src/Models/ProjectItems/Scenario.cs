/*
 * Scenario item linked back to its experiment. Responses holds this scenario's own response items,
 * one per experiment response, as filled by GetProjectItems.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SimioAdapter.Models.ProjectItems
{
    [DataContract]
    public class Scenario : ProjectItem
    {
        private Experiment parentExperiment = null;
        private List<Response> responses = null;
        [DataMember]
        public Experiment ParentExperiment { get => parentExperiment; set => parentExperiment = value; }
        [DataMember]
        public List<Response> Responses { get => responses; set => responses = value; }
    }
}
