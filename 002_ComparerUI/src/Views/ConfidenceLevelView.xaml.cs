/*
 * Dialog window whose data context is a new ConfidenceViewModel, set before InitializeComponent so
 * XAML bindings resolve from the start.
 */
using ComparerUI.ViewModels;
using System.Windows;

namespace ComparerUI.Views
{
    /// <summary>
    /// Interaction logic for ConfidenceLevelView.xaml
    /// </summary>
    public partial class ConfidenceLevelView : Window
    {
        public ConfidenceLevelView()
        {
            DataContext = new ConfidenceViewModel();
            InitializeComponent();
        }
    }
}
