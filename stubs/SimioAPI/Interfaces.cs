// Stand-in for the host simulation program's API: only the members that the add-in calls.
using System.Collections.Generic;

namespace SimioAPI
{
    public interface IProject
    {
        IList<IModel> Models { get; }
    }

    public interface IModel
    {
        string Name { get; set; }
        IList<IExperiment> Experiments { get; }
    }

    public interface IExperiment
    {
        string Name { get; }
        IList<IScenario> Scenarios { get; }
        IList<IExperimentResponse> Responses { get; }
    }

    public interface IScenario
    {
        string Name { get; }
        /// <summary>
        /// The scenario's value of each response, by the response's name.
        /// </summary>
        IDictionary<string, double> ResponseValues { get; }
    }

    public interface IExperimentResponse
    {
        string Name { get; }
        string Expression { get; }
    }
}
