/*
 * Main window; after loading its XAML it binds to a new MainViewModel.
 */
using ComparerUI.ViewModels;
using System.Windows;

namespace ComparerUI.Views
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new MainViewModel();
        }
    }
}
