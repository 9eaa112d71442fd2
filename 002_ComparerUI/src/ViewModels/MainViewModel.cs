/*
 * Drives the main window: it loads the project's items, arranges the non-response ones into a
 * model, experiment and scenario tree, and keeps a list of selected scenarios whose responses are
 * compared against one chosen base. Selection, base choice and cloning arrive through static
 * ProjectItemViewModel events, so these handlers react to changes on any item view model. A base
 * change marks one item as base and recomputes, for every compared scenario, the deviation and
 * significance of each response that shares a name with a base response.
 */
using ComparerUI.Commands;
using ComparerUI.Extensions;
using ComparerUI.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ComparerUI.ViewModels
{
    public class MainViewModel : BaseViewModel
    {
        #region Fields
        private ObservableCollection<ProjectItemViewModel> projectTreeItems = new ObservableCollection<ProjectItemViewModel>();
        private ObservableCollection<ProjectItemViewModel> comparisonProjectItems = new ObservableCollection<ProjectItemViewModel>();
        /// <summary>
        /// Nothing is selected at start, so Select All begins enabled and Deselect All disabled;
        /// the selection handler recomputes both later.
        /// </summary>
        private bool selectAllButtonIsEnabled = true;
        private bool deselectAllButtonIsEnabled;
        private bool showSignificantValues = true;

        #endregion Fields

        #region Properties
        public ObservableCollection<ProjectItemViewModel> ProjectTreeItems
        {
            get { return projectTreeItems; }
            set { SetProperty(ref projectTreeItems, value); }
        }

        public ObservableCollection<ProjectItemViewModel> ProjectComparisonItems
        {
            get { return comparisonProjectItems; }
            set { SetProperty(ref comparisonProjectItems, value); }
        }

        public bool SelectAllButtonIsEnabled
        {
            // The stored flag counts only while the tree holds at least one scenario.
            get { return ContainsScenario && selectAllButtonIsEnabled; }
            set { SetProperty(ref selectAllButtonIsEnabled, value); }
        }

        public bool DeselectAllButtonIsEnabled
        {
            get { return ContainsScenario && deselectAllButtonIsEnabled; }
            set { SetProperty(ref deselectAllButtonIsEnabled, value); }
        }

        public bool ShowSignificantValues
        {
            get { return showSignificantValues; }
            set { SetProperty(ref showSignificantValues, value); }
        }

        public bool ContainsScenario
        {
            get { return ProjectTreeItems.Any(projectItem => projectItem.IsScenario); }
        }
        #endregion Properties

        #region Commands
        public System.Windows.Input.ICommand RefreshProjectCommand { get; set; }
        public System.Windows.Input.ICommand CloneModelCommand { get; set; }
        public System.Windows.Input.ICommand SelectAllScenarioCommand { get; set; }
        public System.Windows.Input.ICommand DeselectAllScenarioCommand { get; set; }
        public System.Windows.Input.ICommand SetConfidenceLevelCommand { get; set; }

        #endregion Commands

        #region Constructor
        public MainViewModel()
        {
            RefreshProjectCommand = new RelayCommand(RefreshProject);
            SelectAllScenarioCommand = new RelayCommand(SelectAllScenario);
            DeselectAllScenarioCommand = new RelayCommand(DeselectAllScenario);
            SetConfidenceLevelCommand = new RelayCommand(SetConfidenceLevel);
            // The first load runs before the static events are subscribed, so its deselection step
            // reaches none of this instance's handlers.
            RefreshProject(this);
            ProjectItemViewModel.ScenarioSelectionChanged += ScenarioSelectionChangedHandler;
            ProjectItemViewModel.ScenarioBaseChanged += ScenarioBaseChangedHandler;
            ProjectItemViewModel.GotCloned += GotClonedHandler;
        }
        #endregion Constructor

        #region EventHandler
        private void GotClonedHandler(object sender, EventArgs e)
        {
            RefreshProject(sender);
        }

        private void ScenarioBaseChangedHandler(object sender, EventArgs e)
        {
            // Clears IsBase on every other compared item so that the sender is the only base.
            ProjectComparisonItems.Where(projectItem => projectItem != sender && projectItem.IsBase).ToList().ForEach(projectItem => projectItem.IsBase = false);

            var baseProjectItemViewModel = sender as ProjectItemViewModel;

            foreach (var projectItemViewModel in ProjectComparisonItems)
            {
                // When the base is in the comparison list, its own responses are also compared
                // with themselves.
                foreach (var baseResponse in baseProjectItemViewModel.ProjectItem.Responses)
                {
                    // Responses are matched by Name; a base response with no same-named
                    // counterpart in this item is skipped.
                    var response = projectItemViewModel.ProjectItem.Responses.Where(compareResponse => compareResponse?.Name == baseResponse?.Name)?.FirstOrDefault();

                    if (response == null)
                        continue;

                    // Each side uses a fixed replication count of 10; the nullable Values are cast
                    // to double, so a matched response without a value throws
                    // InvalidOperationException here.
                    var significanceRange = CompareManager.CalculateSignificanceRange((double)baseResponse.Value, 10d, (double)response.Value, 10d);
                    response.HasSignificantDeviation = CompareManager.DeviateSignificant(significanceRange, (double)baseResponse.Value, (double)response.Value);
                    response.Deviation = CompareManager.CalculateDeviation((double)baseResponse.Value, (double)response.Value);
                }
            }
        }

        private void ScenarioSelectionChangedHandler(object sender, EventArgs e)
        {
            var projectItemViewModel = sender as ProjectItemViewModel;

            // Selecting adds the item and deselecting removes it, so a scenario appears in the
            // comparison at most once per selection. An item added while a base is chosen is
            // compared against that base at once.
            if (projectItemViewModel.IsSelected)
            {
                ProjectComparisonItems.Add(projectItemViewModel);

                var baseProjectItemViewModel = ProjectComparisonItems.FirstOrDefault(projectItem => projectItem.IsBase);
                if (baseProjectItemViewModel != null)
                    ScenarioBaseChangedHandler(baseProjectItemViewModel, EventArgs.Empty);
            }
            else
            {
                ProjectComparisonItems.Remove(projectItemViewModel);

                // A removed base keeps IsBase when it was the last compared item: with A as base
                // and B also selected, deselecting A clears A's flag, but deselecting A when it is
                // alone leaves the flag set.
                if (ProjectComparisonItems.Count() != 0 && projectItemViewModel.IsBase)
                    projectItemViewModel.IsBase = false;
            }

            // The button states use the full ProjectItems list: Select All stays enabled while any
            // scenario is unselected, and Deselect All while any scenario is selected.
            this.SelectAllButtonIsEnabled = ProjectItems.Any(projectItem => projectItem.IsScenario && !projectItem.IsSelected);
            this.DeselectAllButtonIsEnabled = ProjectItems.Any(projectItem => projectItem.IsScenario && projectItem.IsSelected);
        }

        #endregion EventHandler

        #region Methods
        private void RefreshProject(object obj)
        {
            // Every refresh builds new view models, so earlier selection and base flags are not
            // carried over; the old items are deselected first, which empties the comparison.
            ProjectItems.Where(projectItem => projectItem.IsSelected).ToList().ForEach(projectItem => projectItem.IsSelected = false);
            ProjectItems.ReplaceRange(SimioManager.GetProjectItems().Select(projectItem => new ProjectItemViewModel() { ProjectItem = projectItem }));
            // The tree keeps models, entities, experiments and scenarios and leaves responses out;
            // CreateTree then links them.
            ProjectTreeItems.ReplaceRange(ProjectItems.Where(projectItem => !projectItem.IsResponse));

            CreateTree();
        }

        private void SelectAllScenario(object obj)
        {
            ProjectTreeItems.Where(projectItem => projectItem.IsScenario).ToList().ForEach(scenario => scenario.IsSelected = true);
        }

        private void DeselectAllScenario(object obj)
        {
            ProjectTreeItems.Where(projectItem => projectItem.IsScenario).ToList().ForEach(scenario => scenario.IsSelected = false);
        }

        private void SetConfidenceLevel(object obj)
        {
            NavigationManager.ShowModalDialog(typeof(ConfidenceViewModel));
        }

        /// <summary>
        /// Relies on the flat order of ProjectTreeItems: each experiment is attached to the latest
        /// model before it, and each scenario to the latest experiment before it. For example, M,
        /// E1, S1, S2, E2, S3 gives M the children E1 and E2, E1 the children S1 and S2, and E2 the
        /// child S3. An experiment before any model stays unattached, and a scenario before any
        /// experiment throws NullReferenceException. Entities are never attached, and attached
        /// items also remain top-level entries of ProjectTreeItems.
        /// </summary>
        private void CreateTree()
        {
            ProjectItemViewModel modelItem = null;
            ProjectItemViewModel experimentItem = null;

            foreach (var projectItem in ProjectTreeItems)
            {
                if (projectItem.IsModel)
                    modelItem = projectItem;

                if (projectItem.IsExperiment)
                {
                    modelItem?.Children.Add(projectItem);
                    experimentItem = projectItem;
                }

                if (projectItem.IsScenario)
                    experimentItem.Children.Add(projectItem);
            }
        }
        #endregion Methods
    }
}
