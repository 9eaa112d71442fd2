/*
 * User control that only loads its XAML layout, with no further logic.
 */
using System.Windows.Controls;

namespace ComparerUI.Views
{
    public partial class SearchView : UserControl
    {
        public SearchView()
        {
            InitializeComponent();
        }
    }
}
