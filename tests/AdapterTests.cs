/*
 * Checks the adapter that turns the host's project into project items and clones them, run against
 * the in-memory host classes. Each test gets a fresh DesignContext holding one model with an
 * experiment of two scenarios and two responses, plus a second model, and the adapter is joined to
 * that context. The tests list items with GetProjectItems, pass a Guid from that listing to
 * CloneProjectItem, and then read the host's models to see what the in-memory UI commands did. A
 * newer listing makes the Guids of an earlier one unusable for cloning.
 */
using System.Drawing;
using System.Linq;
using SimioAdapter;
using SimioAdapter.Models.ProjectItems;
using SimioAPI.InMemory;
using Xunit;
using Adapter = SimioAdapter.SimioAdapter;
using HostModel = SimioAPI.InMemory.Model;
using HostExperiment = SimioAPI.InMemory.Experiment;
using HostScenario = SimioAPI.InMemory.Scenario;

namespace Tests
{
    public class AdapterTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts from this unchanged
        /// project and the clones made in one test never reach another.
        /// </summary>
        private readonly DesignContext context = new DesignContext();
        private readonly HostModel line = new HostModel { Name = "Line" };
        private readonly Adapter adapter;

        public AdapterTests()
        {
            var experiment = new HostExperiment { Name = "Exp" };
            experiment.Responses.Add(new ExperimentResponse { Name = "Throughput", Expression = "Sink.Count" });
            experiment.Responses.Add(new ExperimentResponse { Name = "Wait", Expression = "Queue.Average" });
            foreach (var number in new[] { 1, 2 })
            {
                var scenario = new HostScenario { Name = "S" + number };
                // S1 gets Throughput 100 and Wait 1, and S2 gets 200 and 2; the listing test reads
                // S2's pair back.
                scenario.ResponseValues.Add("Throughput", 100 * number);
                scenario.ResponseValues.Add("Wait", number);
                experiment.Scenarios.Add(scenario);
            }
            line.Experiments.Add(experiment);
            context.ActiveProject.Models.Add(line);
            context.ActiveProject.Models.Add(new HostModel { Name = "Entity Part" });
            // As ComparerAddin joins it.
            adapter = new Adapter { DesignContext = context };
        }

        [Fact]
        public void AddinsGiveRibbonDetailsAndIcons()
        {
            var comparer = new ComparerAddin();
            var telmelin = new TELMELINAddin();

            Assert.Equal(new[] { "TELMELIN", "AddIns", "Comparison" }, new[] { comparer.TabName, comparer.GroupName, comparer.Name });
            Assert.Equal(new[] { "TELMELIN", "About", "TELMELIN" }, new[] { telmelin.TabName, telmelin.GroupName, telmelin.Name });
            Assert.IsType<Bitmap>(comparer.Icon);
            Assert.IsType<Bitmap>(telmelin.Icon);
        }

        [Fact]
        public void ProjectItemsFollowTheHostsOrder()
        {
            var items = adapter.GetProjectItems().ToList();

            // The listing is depth-first: the model, then its experiment, then each scenario
            // followed by its responses, and only then the next model. The second model, which has
            // no experiments, comes back as an Entity at index 8.
            Assert.Equal(new[] { "Line", "Exp", "S1", "Throughput", "Wait", "S2", "Throughput", "Wait", "Entity Part" }, items.Select(item => item.Name));
            Assert.IsType<SimioAdapter.Models.ProjectItems.Model>(items[0]);
            Assert.IsType<SimioAdapter.Models.ProjectItems.Experiment>(items[1]);
            Assert.IsType<Entity>(items[8]);
            var second = Assert.IsType<SimioAdapter.Models.ProjectItems.Scenario>(items[5]);
            Assert.Equal(new[] { "Line", "Exp" }, second.ParentNames);
            Assert.Equal(new[] { 200d, 2d }, second.Responses.Select(response => response.Value));
            Assert.Equal(new[] { "Sink.Count", "Queue.Average" }, second.Responses.Select(response => response.Expression));
            // The two Throughput items and the two Wait items share names, yet every item must
            // carry its own Guid.
            Assert.Equal(items.Count, items.Select(item => item.Guid).Distinct().Count());
        }

        [Fact]
        public void CloningAModelCopiesItUnderAFreeName()
        {
            // The listing is taken again before the second clone because an id only works from the
            // latest listing. The first item is still Line each time, since clones are added after
            // Entity Part.
            adapter.CloneProjectItem(adapter.GetProjectItems().First().Guid);
            adapter.CloneProjectItem(adapter.GetProjectItems().First().Guid);

            // Clones go to the end of the model list and the suffix counts up: _1 is taken after
            // the first clone, so the second clone gets _2.
            Assert.Equal(new[] { "Line", "Entity Part", "Line_Clone_1", "Line_Clone_2" }, context.ActiveProject.Models.Select(model => model.Name));
            Assert.Equal("Exp", context.ActiveProject.Models[3].Experiments.Single().Name);
        }

        [Fact]
        public void CloningAnEntityCopiesItToo()
        {
            adapter.CloneProjectItem(adapter.GetProjectItems().OfType<Entity>().Single().Guid);

            Assert.Equal(new[] { "Line", "Entity Part", "Entity Part_Clone_1" }, context.ActiveProject.Models.Select(model => model.Name));
        }

        [Fact]
        public void CloningAnExperimentDuplicatesItInItsModel()
        {
            // DuplicateExperiment keeps the name, so Line ends up with two experiments both called
            // Exp and no model is added.
            adapter.CloneProjectItem(adapter.GetProjectItems().OfType<SimioAdapter.Models.ProjectItems.Experiment>().Single().Guid);

            Assert.Equal(new[] { "Exp", "Exp" }, line.Experiments.Select(experiment => experiment.Name));
            Assert.Equal(2, context.ActiveProject.Models.Count);
        }

        [Fact]
        public void CloningAnIdNotInTheLastListingDoesNothing()
        {
            var oldId = adapter.GetProjectItems().First().Guid;
            // This new listing makes oldId stale, so the clone call below changes neither the
            // models nor Line's experiments.
            adapter.GetProjectItems();

            adapter.CloneProjectItem(oldId);

            Assert.Equal(2, context.ActiveProject.Models.Count);
            Assert.Single(line.Experiments);
        }
    }
}
