/*
 * Starts the application, puts the shared services into BaseViewModel's static slots, and acts as
 * both message manager and navigation manager for view models. At startup it uses the pipe-based
 * manager, or a stand-alone one when no argument mentions simio. On exit it disposes whichever
 * manager is current. Modal dialogs are built from a view model type and tracked by that type
 * while open, so CloseModalDialog can close one from elsewhere. Unhandled dispatcher exceptions
 * become error message boxes instead of ending the process.
 */
using ComparerUI.Managers;
using ComparerUI.Models;
using ComparerUI.Resources;
using ComparerUI.Services;
using ComparerUI.ViewModels;
using ComparerUI.Views;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace ComparerUI
{
    public partial class App : Application, IMessageManager, INavigationManager
    {
        /// <summary>
        /// Maps a view model type to its open dialog; an entry exists only while ShowModalDialog is
        /// blocked in ShowDialog.
        /// </summary>
        private Dictionary<Type, Window> openModalDialogs = new Dictionary<Type, Window>();

        protected override void OnStartup(StartupEventArgs startupEventArgs)
        {
            // Catch unhandled exceptions
            DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(UnhandledException);

            // These statics must be set before base.OnStartup, because view models read them when
            // they are built.
            BaseViewModel.SimioManager = new SimioPipeService();
            BaseViewModel.Settings = new Settings();
            BaseViewModel.CompareManager = new CompareManager();
            BaseViewModel.MessageManager = this;
            BaseViewModel.NavigationManager = this;
            // Any argument containing "simio" as a substring, such as "-simio", counts; with none,
            // StandAlone is true.
            BaseViewModel.Settings.StandAlone = !startupEventArgs.Args.Any(argument => argument.Contains("simio"));

            if(BaseViewModel.Settings.StandAlone)
            {
                ShowMessage(Text.Info_LimitedFunctionality, Text.Info_StandaloneMode, MessageBoxImage.Asterisk);
                // Replaces the pipe service created above, so all later manager calls go to the
                // stand-alone manager.
                BaseViewModel.SimioManager = new StandAloneManager();
            }
            
            base.OnStartup(startupEventArgs);
        }

        protected override void OnExit(ExitEventArgs exitEventArgs)
        {
            BaseViewModel.SimioManager.DisposeProcess();
            base.OnExit(exitEventArgs);
        }

        public string ShowOpenFileDialog(string title = null, string initialDirectory = null, string filter = null)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            if (!string.IsNullOrEmpty(title))
                openFileDialog.Title = title;
            openFileDialog.InitialDirectory = initialDirectory;
            openFileDialog.Filter = filter;

            // ShowDialog returns bool?, and comparing with true treats cancel and null alike, so
            // the method returns null for both.
            if (openFileDialog.ShowDialog() == true)
            {
                return openFileDialog.FileName;
            }
            return null;
        }

        public string ShowSaveFileDialog(string title = null, string initialDirectory = null, string filter = null, string fileName = null)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            if (!string.IsNullOrEmpty(title))
                saveFileDialog.Title = title;
            saveFileDialog.InitialDirectory = initialDirectory;
            saveFileDialog.Filter = filter;
            saveFileDialog.FileName = fileName;

            if (saveFileDialog.ShowDialog() == true)
            {
                return saveFileDialog.FileName;
            }
            return null;
        }

        public void ShowModalDialog(Type viewModelType, params object[] parameter)
        {
            Window modalDialog = CreateModalDialog(viewModelType, parameter);

            if (modalDialog == null)
                return;

            if (!openModalDialogs.ContainsKey(viewModelType))
                openModalDialogs.Add(viewModelType, modalDialog);

            // Blocks until the window closes, either by the user or through CloseModalDialog, and
            // then drops the entry.
            modalDialog.ShowDialog();
            openModalDialogs.Remove(viewModelType);
        }

        public void CloseModalDialog(Type viewModelType)
        {
            // Does nothing when no dialog of that type is registered.
            if (openModalDialogs.ContainsKey(viewModelType))
                openModalDialogs[viewModelType].Close();
        }

        public bool ShowMessage(string message, string caption, MessageBoxImage messageBoxImage)
        {
            return MessageBox.Show(message, caption, MessageBoxButton.OK, messageBoxImage) == MessageBoxResult.OK;
        }

        private Window CreateModalDialog(Type viewModelType, params object[] parameter)
        {
            // The key is the dialog's view model type; any other type yields null.
            if (viewModelType == typeof(ConfidenceViewModel))
            {
                return new ConfidenceLevelView();
            }

            return null;
        }

        private void UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs eventArgs)
        {
            ShowMessage(eventArgs.Exception.Message, Text.UnexpectedError, MessageBoxImage.Error);
            // Marking the exception handled keeps the dispatcher running, so the application
            // continues after the message.
            eventArgs.Handled = true;
        }
    }
}
