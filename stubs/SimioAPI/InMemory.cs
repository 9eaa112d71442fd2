// Stand-in for the host simulation program's API: plain in-memory classes, so that a project can be
// built in code and the two UI commands that the add-in sends do their work on it.
using System.Collections.Generic;
using System.Linq;
using SimioAPI.Extensions;

namespace SimioAPI.InMemory
{
    public class Project : IProject
    {
        public IList<IModel> Models { get; } = new List<IModel>();
    }

    public class Model : IModel
    {
        public string Name { get; set; }
        public IList<IExperiment> Experiments { get; } = new List<IExperiment>();
    }

    public class Experiment : IExperiment
    {
        public string Name { get; set; }
        public IList<IScenario> Scenarios { get; } = new List<IScenario>();
        public IList<IExperimentResponse> Responses { get; } = new List<IExperimentResponse>();
    }

    public class Scenario : IScenario
    {
        public string Name { get; set; }
        public IDictionary<string, double> ResponseValues { get; } = new Dictionary<string, double>();
    }

    public class ExperimentResponse : IExperimentResponse
    {
        public string Name { get; set; }
        public string Expression { get; set; }
    }

    public class DesignContext : IDesignContext
    {
        public IProject ActiveProject { get; set; } = new Project();

        /// <summary>
        /// CopyModelFromLibraryForModification adds a copy of the model under the name it has now;
        /// DuplicateExperiment adds a copy of the experiment to the model that holds it. Other
        /// commands do nothing.
        /// </summary>
        public void ExecuteUICommand(string command, object commandValue)
        {
            if (command == "CopyModelFromLibraryForModification" && commandValue is IModel model)
            {
                var copy = new Model { Name = model.Name };
                foreach (var experiment in model.Experiments)
                    copy.Experiments.Add(Copy(experiment));
                ActiveProject.Models.Add(copy);
            }
            else if (command == "DuplicateExperiment" && commandValue is IExperiment experiment)
                ActiveProject.Models.FirstOrDefault(holder => holder.Experiments.Contains(experiment))?.Experiments.Add(Copy(experiment));
        }

        private static Experiment Copy(IExperiment experiment)
        {
            var copy = new Experiment { Name = experiment.Name };
            foreach (var scenario in experiment.Scenarios)
            {
                var scenarioCopy = new Scenario { Name = scenario.Name };
                foreach (var value in scenario.ResponseValues)
                    scenarioCopy.ResponseValues.Add(value.Key, value.Value);
                copy.Scenarios.Add(scenarioCopy);
            }
            foreach (var response in experiment.Responses)
                copy.Responses.Add(new ExperimentResponse { Name = response.Name, Expression = response.Expression });
            return copy;
        }
    }
}
