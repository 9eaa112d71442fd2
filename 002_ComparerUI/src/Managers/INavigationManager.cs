using System;
using System.Windows;

namespace ComparerUI.Managers
{
    /// <summary>
    /// Abstracts dialogs and file pickers so view models do not depend on windows directly.
    /// </summary>
    public interface INavigationManager
    {
        /// <summary>
        /// shows an open file dialog
        /// </summary>
        /// <param name="title">title of dialog</param>
        /// <param name="initialDirectory">directory that should be shown at the start</param>
        /// <param name="filter">filters for showed content</param>
        /// <returns>selected path</returns>
        string ShowOpenFileDialog(string title = null, string initialDirectory = null, string filter = null);

        /// <summary>
        /// shows a save file dialog
        /// </summary>
        /// <param name="title">title of dialog</param>
        /// <param name="initialDirectory">directory that should be shown at the start</param>
        /// <param name="filter">filters for showed content</param>
        /// <param name="fileName">default name for created file</param>
        /// <returns>file path and name of file</returns>
        string ShowSaveFileDialog(string title = null, string initialDirectory = null, string filter = null, string fileName = null);

        /// <summary>
        /// shows a new dialog panel modal
        /// </summary>
        /// <param name="viewModelType">corresponding view model</param>
        /// <param name="parameter">parameters to pass</param>
        void ShowModalDialog(Type viewModelType, params object[] parameter);

        /// <summary>
        /// closes a dialog shown as modal
        /// </summary>
        /// <param name="viewModelType">corresponding view model</param>
        void CloseModalDialog(Type viewModelType);

        /// <summary>
        /// shows a simple message to menu end-user
        /// </summary>
        /// <param name="message">message to show</param>
        /// <param name="caption">caption of message</param>
        /// <param name="messageBoxImage">which kind of image should the messagebox show</param>
        /// <returns>true if ok was clicked</returns>
        bool ShowMessage(string message, string caption, MessageBoxImage messageBoxImage);
    }
}
