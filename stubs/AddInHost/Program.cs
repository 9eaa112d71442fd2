// Example host: does the host simulation program's part for the add-in, and no more. It finds the
// add-in classes in the built SimioAdapter.dll, lists them, and runs the one named on the command line
// with a small project built in code.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SimioAPI.Extensions;
using SimioAPI.InMemory;

namespace AddInHost
{
    public static class Program
    {
        // The folder where ComparerUI.exe is built beside SimioAdapter.dll: what the host's add-in folder holds.
        private static readonly string AddInFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "..", "002_ComparerUI", "src", "bin", "Debug", "net48"));

        public static void Main(string[] args)
        {
            // As a host does, an add-in's own dependencies are found in its folder.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, eventArgs) =>
            {
                var path = Path.Combine(AddInFolder, new AssemblyName(eventArgs.Name).Name + ".dll");
                return File.Exists(path) ? Assembly.LoadFrom(path) : null;
            };

            Console.WriteLine($"Add-ins in {AddInFolder}:");
            var addIns = Assembly.LoadFrom(Path.Combine(AddInFolder, "SimioAdapter.dll")).GetTypes()
                .Where(type => typeof(IDesignAddIn).IsAssignableFrom(type) && !type.IsAbstract)
                .Select(type => (IDesignAddIn)Activator.CreateInstance(type)).ToList();

            foreach (var addIn in addIns)
            {
                var details = (IDesignAddInGuiDetails)addIn;
                Console.WriteLine($"  {details.TabName} / {details.GroupName} / {addIn.Name}: {addIn.Description} (icon {addIn.Icon.Width}x{addIn.Icon.Height})");
            }

            if (args.Length == 0)
                return;

            var chosen = addIns.FirstOrDefault(addIn => addIn.Name == args[0]);
            if (chosen == null)
            {
                Console.WriteLine($"No add-in is named {args[0]}.");
                return;
            }

            try
            {
                chosen.Execute(CreateContext());
                Console.WriteLine($"{chosen.Name} executed.");
            }
            catch (Exception exception)
            {
                Console.WriteLine($"{chosen.Name} failed: {exception.GetType().Name}: {exception.Message}");
            }

            Console.WriteLine("Press Enter to end the host.");
            Console.ReadLine();
        }

        private static DesignContext CreateContext()
        {
            var experiment = new Experiment { Name = "Experiment 1" };
            experiment.Responses.Add(new ExperimentResponse { Name = "Throughput", Expression = "Sink1.InputBuffer.NumberEntered" });
            experiment.Responses.Add(new ExperimentResponse { Name = "TimeInSystem", Expression = "DefaultEntity.Population.TimeInSystem.Average" });
            var first = new Scenario { Name = "Scenario 1" };
            first.ResponseValues.Add("Throughput", 120);
            first.ResponseValues.Add("TimeInSystem", 2.5);
            var second = new Scenario { Name = "Scenario 2" };
            second.ResponseValues.Add("Throughput", 150);
            second.ResponseValues.Add("TimeInSystem", 3.1);
            experiment.Scenarios.Add(first);
            experiment.Scenarios.Add(second);

            var model = new Model { Name = "Model 1" };
            model.Experiments.Add(experiment);

            var context = new DesignContext();
            context.ActiveProject.Models.Add(model);
            context.ActiveProject.Models.Add(new Model { Name = "Entity 1" });
            return context;
        }
    }
}
