/*
 * Base for view models: raises property change notifications and holds the service instances that
 * every view model shares through static properties, which App sets at startup.
 */
using ComparerUI.Managers;
using ComparerUI.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ComparerUI.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Each instance has its own list; only the static properties are shared.
        /// </summary>
        private ObservableCollection<ProjectItemViewModel> projectItems = new ObservableCollection<ProjectItemViewModel>();

        // Running instance of Settings
        public static Settings Settings { get; set; }

        // Running instance of Manager
        public static IManager SimioManager { get; set; }

        // Running instance of Comparer
        public static ICompareManager CompareManager { get; set; }

        // Running instance of MessageManager
        public static IMessageManager MessageManager { get; set; }

        // Running instance of NavigationManager
        public static INavigationManager NavigationManager { get; set; }

        public ObservableCollection<ProjectItemViewModel> ProjectItems
        {
            get => projectItems;
            set => SetProperty(ref projectItems, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for a given name without changing any storage, for computed
        /// properties whose value depends on others.
        /// </summary>
        public void Invoke(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises nothing when the value equals the stored one under the default
        /// comparer; otherwise it stores the value and notifies under the caller's property name.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
