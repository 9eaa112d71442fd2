/*
 * User control whose data context is a new FilterViewModel, assigned after InitializeComponent
 * loads its XAML.
 */
using ComparerUI.ViewModels;
using System.Windows.Controls;

namespace ComparerUI.Views
{
    public partial class FilterView : UserControl
    {
        public FilterView()
        {
            InitializeComponent();
            this.DataContext = new FilterViewModel();
        }
    }
}
