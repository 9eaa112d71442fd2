/*
 * Response item for one scenario: Value is that scenario's result for the response name and
 * Expression the response's formula, so one experiment response yields one item per scenario.
 */
using System.Runtime.Serialization;

namespace SimioAdapter.Models.ProjectItems
{
    [DataContract]
    public class Response : ProjectItem
    {
        private Scenario parentScenario = null;
        private double responseValue = 0;
        private string expression = null;
        [DataMember]
        public Scenario ParentScenario { get => parentScenario; set => parentScenario = value; }
        [DataMember]
        public double Value { get => responseValue; set => responseValue = value; }
        [DataMember]
        public string Expression { get => expression; set => expression = value; }
    }
}
