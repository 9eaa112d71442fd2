/*
 * Wraps a delegate as a WPF ICommand, with an optional predicate that decides whether the command
 * may run.
 */
using System;
using System.Windows.Input;

namespace ComparerUI.Commands
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> execute;

        private readonly Predicate<object> canExecute;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null) throw new ArgumentNullException("execute");

            this.execute = execute;
            this.canExecute = canExecute;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // With no predicate supplied, the command is always enabled.
            return canExecute == null || canExecute(parameter);
        }

        /// <summary>
        /// Subscriptions go straight to CommandManager.RequerySuggested, so WPF re-queries
        /// CanExecute on its own triggers and this class never raises the event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }
}
