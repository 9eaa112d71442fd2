using System.Collections.Generic;
using System.Windows;
using ComparerUI.Models;

namespace ComparerUI.Managers
{
    /// <summary>
    /// Access to the simulation project; StandAloneManager implements it with fixed sample data.
    /// </summary>
    public interface IManager
    {
        /// <summary>
        /// dispose the process of current application
        /// </summary>
        void DisposeProcess();

        /// <summary>
        /// get all project items of active project from simio
        /// </summary>
        /// <returns>project items of simio project</returns>
        List<ProjectItem> GetProjectItems();

        /// <summary>
        /// relocates a model into model package and adds it to the model
        /// </summary>
        /// <param name="projectItem">model item</param>
        void CloneModel(ProjectItem projectItem);
    }
}
