using ComparerUI.Commands;
using ComparerUI.Models;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using ComparerUI.Resources;

namespace ComparerUI.ViewModels
{
    /// <summary>
    /// A tree node wrapping a ProjectItem. ProjectItem must be set before Responses or any type
    /// property is read, since they dereference it.
    /// </summary>
    public class ProjectItemViewModel : BaseViewModel
    {
        // Value of the description
        private string description = Text.Description;

        // List of child items
        private List<ProjectItemViewModel> children = new List<ProjectItemViewModel>();

        // If the ProjectItem is expanded
        private bool isExpanded;

        // If the ProjectItem is selected
        private bool isSelected;

        // If the options should be shown
        private bool showOptions;

        // If the ProjectItem is base
        private bool isBase;

        // If the ProjectItem is visible
        private bool isVisible;

        // the underlying model
        public ProjectItem ProjectItem { get; set; }

        // List of responses
        public List<Response> Responses { get => ProjectItem.Responses; }

        // List of Children
        public List<ProjectItemViewModel> Children
        {
            get => children;
            set => SetProperty(ref children, value);
        }

        // If ProjectItem is selected
        public bool IsSelected
        {
            get => isSelected;

            set
            {
                // Captured before SetProperty, so the event fires only on a real change.
                bool oldValue = isSelected;
                SetProperty(ref isSelected, value);
                if (value != oldValue)
                    ScenarioSelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // If ProjectItem is base
        public bool IsBase
        {
            get => isBase;

            set
            {
                // The static event fires on every set to true, even when the item is already base.
                // Clearing base raises nothing.
                SetProperty(ref isBase, value);
                if (value)
                    ScenarioBaseChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // if the TreeViewItem is Expanded
        public bool IsExpanded
        {
            get => isExpanded;

            set
            {
                // The change cascades through the whole subtree, since each child's setter
                // recurses into its own children. Visibility follows expansion.
                SetProperty(ref isExpanded, value);

                if (isExpanded == true)
                {
                    Children.ForEach(child => child.IsExpanded = true);
                    Children.ForEach(child => child.IsVisible = true);
                    Invoke("HasOptions");
                }
                else
                {
                    Children.ForEach(child => child.IsExpanded = false);
                    Children.ForEach(child => child.IsVisible = false);
                    Invoke("HasOptions");
                }
            }
        }

        // Value for IsVisible
        public bool IsVisible
        {
            get => isVisible;
            set => SetProperty(ref isVisible, value);
        }

        // Value for ShowOptions
        public bool ShowOptions
        {
            get => showOptions;
            set => SetProperty(ref showOptions, value);
        }

        // Value of Description
        public string Description
        {
            get => description;
            set => SetProperty(ref description, value);
        }

        // Determines if the ProjectItem can be expanded
        public bool Expandable { get => IsModel || IsExperiment; }

        // Defines the depth of the node (for padding)
        public int? Level
        {
            // Depth is the enum's numeric value, so the ProjectItemType order must match the tree
            // depth.
            get => (int)ProjectItem.ProjectItemType;
        }

        public bool IsRoot
        {
            // Both Model and Entity items count as roots.
            get => IsModel || IsEntity;
        }

        // Determines if the ProjectItem has available options
        public bool HasOptions
        {
            get => IsModel || IsEntity || IsExperiment;
        }

        // Determines if the ProjectItem can be cloned
        public bool IsClonable
        {
            get => IsModel || IsExperiment || IsEntity;
        }

        // Determines if the ProjectItem is of type Model
        public bool IsModel
        {
            get => ProjectItem.ProjectItemType == ProjectItemType.Model;
        }

        // Determines if the ProjectItem is of type Entity
        public bool IsEntity
        {
            get => ProjectItem.ProjectItemType == ProjectItemType.Entity;
        }

        // Determines if the ProjectItem is of type Experiment
        public bool IsExperiment
        {
            get => ProjectItem.ProjectItemType == ProjectItemType.Experiment;
        }

        // Determines if the ProjectItem is of type Scenario
        public bool IsScenario
        {
            get => ProjectItem.ProjectItemType == ProjectItemType.Scenario;
        }

        // Determines if the ProjectItem is of type Response
        public bool IsResponse
        {
            get => ProjectItem.ProjectItemType == ProjectItemType.Response;
        }

        // Command to clone a model
        public ICommand CloneCommand { get; set; }

        // Event to notify the user has selected a scenario as base
        public static event EventHandler ScenarioBaseChanged;

        // Event to notify the user selected another scenario
        public static event EventHandler ScenarioSelectionChanged;

        // Event to notify the user cloned a model
        public static event EventHandler GotCloned;

        public ProjectItemViewModel()
        {
            CloneCommand = new RelayCommand(Clone);
        }

        /// <summary>
        /// GotCloned fires only after CloneModel returns, with the cloned item as sender.
        /// </summary>
        private void Clone(object obj)
        {
            BaseViewModel.SimioManager.CloneModel(ProjectItem);
            GotCloned?.Invoke(this, EventArgs.Empty);
        }
    }
}
