/*
 * Rebuilds the data grid's response columns whenever an item is marked as base scenario. Each
 * response of the base scenario becomes a read-only column. The column is bound by index into each
 * row's Responses list, and its cell style sets colour, bold weight and tooltip from that
 * response.
 */
using ComparerUI.Converters;
using ComparerUI.Models;
using ComparerUI.ViewModels;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace ComparerUI.Views
{
    /// <summary>
    /// Interaction logic for ComparisonView.xaml
    /// </summary>
    public partial class ComparisonView : UserControl
    {
        public ComparisonView()
        {
            InitializeComponent();
            // The event is static, so any ProjectItemViewModel marked as base reaches this view.
            ProjectItemViewModel.ScenarioBaseChanged += BaseScenarioChangedHandler;
        }

        private void BaseScenarioChangedHandler(object sender, EventArgs e)
        {
            MainViewModel mainViewModel = this.DataContext as MainViewModel;

            // Rebuilds only when some comparison item is base; it keeps the first four columns and
            // removes every column after them.
            if (mainViewModel.ProjectComparisonItems.Any(projectItem => projectItem.IsBase))
            {
                // Remove previously created response columns
                while (dataGrid.Columns.Count > 4)
                    dataGrid.Columns.RemoveAt(4);

                // The sender is the item whose IsBase was just set to true.
                ProjectItemViewModel baseScenario = (ProjectItemViewModel)sender;
                CreateColumns(baseScenario);
            }
        }

        private void CreateColumns(ProjectItemViewModel baseScenario)
        {
            // Pairs each response with its position, which builds the binding paths; for example,
            // index 2 binds Responses[2].Value.
            foreach (var response in baseScenario.Responses.Select((response, index) => new { Index = index, Response = response }))
            {
                // Selected cells get a transparent border and the normal text brush, so selection
                // shows no highlight.
                var deselectedTrigger = new Trigger { Property = DataGridCell.IsSelectedProperty, Value = true };
                deselectedTrigger.Setters.Add(new Setter { Property = BorderBrushProperty, Value = Brushes.Transparent });
                deselectedTrigger.Setters.Add(new Setter { Property = ForegroundProperty, Value = new DynamicResourceExtension(SystemColors.ControlTextBrushKey) });

                var significantDeviationTrigger = new DataTrigger { Binding = new Binding($"Responses[{response.Index}].HasSignificantDeviation"), Value = true };
                significantDeviationTrigger.Setters.Add(new Setter { Property = FontWeightProperty, Value = FontWeights.Bold });

                var cellStyle = new Style(typeof(DataGridCell));
                cellStyle.Setters.Add(new Setter { Property = BackgroundProperty, Value = new Binding($"Responses[{response.Index}]") { Converter = new ResponseToBrushConverter() } });
                cellStyle.Setters.Add(new Setter { Property = DataGridCell.IsSelectedProperty, Value = false });
                cellStyle.Setters.Add(new Setter(ToolTipService.ToolTipProperty, new Binding($"Responses[{response.Index}]") { Converter = new ResponseToStringConverter() }));
                cellStyle.Triggers.Add(significantDeviationTrigger);
                cellStyle.Triggers.Add(deselectedTrigger);

                // Responses with a null Value get no column, but the indices still count them: if
                // response 1 is null, the columns bind indices 0 and 2.
                if (response.Response?.Value != null)
                    dataGrid.Columns.Add(new DataGridTextColumn
                    {
                        Header = response.Response.Name,
                        Binding = new Binding($"Responses[{response.Index}].Value"),
                        CanUserReorder = false,
                        CanUserSort = true,
                        CellStyle = cellStyle,
                        IsReadOnly = true
                    });
            }
        }
    }
}
