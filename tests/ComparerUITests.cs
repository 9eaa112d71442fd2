/*
 * Drives the comparer's view models in standalone mode, where StandAloneManager supplies a sample
 * project of an entity and two models with experiments, scenarios and responses. The services live
 * in static BaseViewModel properties that every view model reads. The constructor therefore
 * replaces them before building a new MainViewModel for each test, and the assembly attribute
 * turns off parallel runs so no two tests use those statics at once. Selecting a scenario puts it
 * in the comparison, and marking one as base compares every chosen scenario against it at
 * CompareManager's current alpha.
 */
using System;
using System.Linq;
using ComparerUI.Managers;
using ComparerUI.Models;
using ComparerUI.ViewModels;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ComparerUITests
    {
        private readonly MainViewModel main;

        public ComparerUITests()
        {
            // As App.OnStartup sets the services in standalone mode.
            BaseViewModel.Settings = new Settings { StandAlone = true };
            BaseViewModel.CompareManager = new CompareManager();
            BaseViewModel.SimioManager = new StandAloneManager();
            main = new MainViewModel();
        }

        /// <summary>
        /// The index counts scenarios across the whole tree in its order, not within one
        /// experiment.
        /// </summary>
        private ProjectItemViewModel Scenario(int index) => main.ProjectTreeItems.Where(item => item.IsScenario).ElementAt(index);

        private Response ResponseA(ProjectItemViewModel scenario) => scenario.Responses.Single(response => response.Name == "Response A");

        [Fact]
        public void StandaloneStartShowsTheNoticeTitleAndTheSampleProject()
        {
            // Line ends are normalised so the check holds whether the title breaks with \r\n or
            // \n. A Settings without StandAlone keeps the plain title.
            Assert.Equal("Comparer not running in Simio \napplication.", BaseViewModel.Settings.AppTitle.Replace("\r\n", "\n"));
            Assert.Equal("Comparer", new Settings().AppTitle);
            Assert.Equal(new[] { "Entity", "Model 1", "Experiment 1.1", "Scenario 1.1.1" }, main.ProjectTreeItems.Take(4).Select(item => item.ProjectItem.Name));
        }

        [Fact]
        public void TreeHangsExperimentsUnderModelsAndScenariosUnderExperiments()
        {
            // Responses are not tree nodes, and the only roots are the entity and the two models.
            Assert.DoesNotContain(main.ProjectTreeItems, item => item.IsResponse);
            Assert.Equal(new[] { "Entity", "Model 1", "Model 2" }, main.ProjectTreeItems.Where(item => item.IsRoot).Select(item => item.ProjectItem.Name));
            var model = main.ProjectTreeItems.First(item => item.IsModel);
            Assert.Equal(new[] { "Experiment 1.1", "Experiment 1.2", "Experiment 1.3" }, model.Children.Select(item => item.ProjectItem.Name));
            Assert.Equal(new[] { "Scenario 1.2.1", "Scenario 1.2.2" }, model.Children[1].Children.Select(item => item.ProjectItem.Name));
            Assert.Empty(main.ProjectTreeItems.First(item => item.IsEntity).Children);
        }

        [Fact]
        public void ExpandingAModelShowsItsSubtreeAndCollapsingHidesIt()
        {
            var model = main.ProjectTreeItems.First(item => item.IsModel);
            var subtree = model.Children.Concat(model.Children.SelectMany(experiment => experiment.Children)).ToList();

            // Expanding a model shows its experiments and their scenarios at once, while the other
            // model's children stay hidden; collapsing hides the whole subtree again.
            model.IsExpanded = true;
            Assert.All(subtree, item => Assert.True(item.IsVisible));
            Assert.DoesNotContain(main.ProjectTreeItems.Last(item => item.IsModel).Children, item => item.IsVisible);

            model.IsExpanded = false;
            Assert.All(subtree, item => Assert.False(item.IsVisible));
        }

        [Fact]
        public void SelectingAndDeselectingScenariosFillsTheComparison()
        {
            // Select all stays enabled while some scenario is not chosen, and deselect all stays
            // enabled while the comparison holds any item.
            Assert.True(main.SelectAllButtonIsEnabled);
            Assert.False(main.DeselectAllButtonIsEnabled);

            Scenario(0).IsSelected = true;
            Scenario(2).IsSelected = true;
            // Deselecting removes only that scenario, leaving the one at index 2.
            Scenario(0).IsSelected = false;
            Assert.Equal(new[] { Scenario(2) }, main.ProjectComparisonItems);
            Assert.True(main.SelectAllButtonIsEnabled);
            Assert.True(main.DeselectAllButtonIsEnabled);

            main.SelectAllScenarioCommand.Execute(null);
            Assert.Equal(main.ProjectTreeItems.Count(item => item.IsScenario), main.ProjectComparisonItems.Count);
            Assert.False(main.SelectAllButtonIsEnabled);
            Assert.True(main.DeselectAllButtonIsEnabled);

            main.DeselectAllScenarioCommand.Execute(null);
            Assert.Empty(main.ProjectComparisonItems);
            Assert.True(main.SelectAllButtonIsEnabled);
            Assert.False(main.DeselectAllButtonIsEnabled);
        }

        [Fact]
        public void SettingABaseComparesEveryScenarioAgainstIt()
        {
            Scenario(0).IsSelected = true;
            Scenario(1).IsSelected = true;
            Scenario(2).IsSelected = true;

            // Marking a base runs the comparison for every chosen scenario. The base compares with
            // itself at deviation 0, which is not significant.
            Scenario(0).IsBase = true;

            // Response A: base -1,000,000, compared -10,000 and 0.
            Assert.Equal(99, ResponseA(Scenario(1)).Deviation, 10);
            Assert.True(ResponseA(Scenario(1)).HasSignificantDeviation);
            // (-10,000 + 1,000,000) / 1,000,000 * 100 = 99, and 0 lies the full 1,000,000 above
            // the base, giving exactly 100.
            Assert.Equal(100, ResponseA(Scenario(2)).Deviation, 10);
            Assert.Equal(0, ResponseA(Scenario(0)).Deviation);
            Assert.False(ResponseA(Scenario(0)).HasSignificantDeviation);
            Assert.Equal(4, Scenario(1).Responses.Count(response => response.HasSignificantDeviation));

            // A scenario chosen after the base is compared against it at once: 15 against -1,000,000.
            Scenario(3).IsSelected = true;
            // (15 + 1,000,000) / 1,000,000 * 100 = 100.0015.
            Assert.Equal(100.0015, ResponseA(Scenario(3)).Deviation, 10);
            Assert.True(ResponseA(Scenario(3)).HasSignificantDeviation);

            // Only one base is held at a time: choosing Scenario(2) clears the flag on Scenario(0)
            // and compares against a base of 0 for Response A.
            Scenario(2).IsBase = true;

            Assert.False(Scenario(0).IsBase);
            // A zero base: equal zero means are not significant, others deviate without bound.
            Assert.False(ResponseA(Scenario(2)).HasSignificantDeviation);
            // Against a zero base, the deviation takes the sign of the compared mean of -10,000.
            Assert.Equal(double.NegativeInfinity, ResponseA(Scenario(1)).Deviation);
        }

        [Fact]
        public void ConfidenceLevelStepsMoveTheAlphaOfTheNextComparison()
        {
            var dialog = new ConfidenceViewModel();
            // The filter is built while the level is 95, so its two steps give 97, not 96. The
            // manager then holds the level of whichever view model stepped last.
            var filter = new FilterViewModel();
            Assert.Equal(95, dialog.PercentValue);

            dialog.DecrementCommand.Execute(null);
            Assert.Equal(94, BaseViewModel.CompareManager.GetAlpha());
            filter.IncrementCommand.Execute(null);
            filter.IncrementCommand.Execute(null);
            Assert.Equal(97, filter.PercentValue);
            Assert.Equal(97, BaseViewModel.CompareManager.GetAlpha());

            // Response D of the fourth and fifth scenarios, 67 and 80, deviates significantly only
            // below a confidence of about 30 %.
            Scenario(3).IsSelected = true;
            Scenario(4).IsSelected = true;
            Scenario(3).IsBase = true;
            Assert.False(Scenario(4).Responses[3].HasSignificantDeviation);
            filter.PercentValue = 20;
            // The base is set again after the level drops to 20 %, and this time 80 against the
            // base 67 turns significant.
            Scenario(3).IsBase = true;
            Assert.True(Scenario(4).Responses[3].HasSignificantDeviation);
        }

        [Fact]
        public void ConfidenceLevelStaysWithinZeroAndHundred()
        {
            // At 100 the level cannot rise, and at 0 it cannot fall.
            var dialog = new ConfidenceViewModel { PercentValue = 100 };
            Assert.False(dialog.Incrementable);
            Assert.True(dialog.Decrementable);
            dialog.PercentValue = 0;
            Assert.False(dialog.Decrementable);
        }

        [Fact]
        public void RefreshRebuildsTheLists()
        {
            var before = main.ProjectTreeItems.ToList();
            main.SelectAllScenarioCommand.Execute(null);

            // Refresh builds new view models under the same names, so the comparison is emptied
            // rather than left holding items that are no longer in the tree.
            main.RefreshProjectCommand.Execute(null);

            // The comparison holds no item of the old tree, and every new scenario can be chosen.
            Assert.Empty(main.ProjectComparisonItems);
            Assert.True(main.SelectAllButtonIsEnabled);
            Assert.False(main.DeselectAllButtonIsEnabled);

            Assert.Equal(before.Select(item => item.ProjectItem.Name), main.ProjectTreeItems.Select(item => item.ProjectItem.Name));
            // The names match, yet no object of the old tree is reused.
            Assert.Empty(main.ProjectTreeItems.Intersect(before));
            Assert.Equal(3, main.ProjectTreeItems.First(item => item.IsModel).Children.Count);
        }

        [Fact]
        public void CloningStandaloneRaisesTheErrorThatAppShows()
        {
            var model = main.ProjectTreeItems.First(item => item.IsModel);

            Assert.True(model.IsClonable);
            // The model reports itself clonable, but in standalone mode the clone command throws
            // NotImplementedException.
            Assert.Throws<NotImplementedException>(() => model.CloneCommand.Execute(null));
        }
    }
}
