/*
 * User control that only loads its XAML; since it sets no data context, it inherits whatever its
 * parent provides.
 */
using ComparerUI.Models;
using ComparerUI.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace ComparerUI.Views
{
    /// <summary>
    /// Interaction logic for ProjectView.xaml
    /// </summary>
    public partial class ProjectView : UserControl
    {
        public ProjectView()
        {
            InitializeComponent();
        }
    }
}
