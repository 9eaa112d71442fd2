/*
 * Declares one call that shows a message box and returns a bool.
 */
using System.Windows;

namespace ComparerUI.Managers
{
    public interface IMessageManager
    {
        bool ShowMessage(string message, string caption, MessageBoxImage messageBoxImage);
    }
}
