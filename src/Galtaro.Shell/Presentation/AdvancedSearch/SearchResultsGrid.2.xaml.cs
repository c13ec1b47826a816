/*
 * Builds, for SearchResultsGrid, a row template: a four-column grid whose column widths bind to
 * Band2.W0–W3 and whose cells show trimmed text from Band2.V0–V3.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.AdvancedSearch
{
    public sealed partial class SearchResultsGrid : UserControl
    {
        private static DataTemplate CreateBand2RowTemplate()
        {
            // The lambda creates a new grid on each call, so rows never share controls.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    ColumnSpacing = 8d,
                };

                for (var column = 0; column < 4; column++)
                {
                    var definition = new ColumnDefinition();
                    // The width is bound, not fixed: index k reads Band2.Wk, so column 2 takes
                    // Band2.W2.
                    BindingOperations.SetBinding(
                        definition,
                        ColumnDefinition.WidthProperty,
                        new Binding { Path = new PropertyPath($"Band2.W{column}") });
                    grid.ColumnDefinitions.Add(definition);
                }

                for (var column = 0; column < 4; column++)
                {
                    var cell = new TextBlock
                    {
                        VerticalAlignment = VerticalAlignment.Center,
                        TextTrimming = TextTrimming.CharacterEllipsis,
                    };
                    // Cell k goes in column k, matching the k-th width binding, so both loops must
                    // keep the same count of four.
                    Grid.SetColumn(cell, column);
                    BindingOperations.SetBinding(
                        cell,
                        TextBlock.TextProperty,
                        new Binding { Path = new PropertyPath($"Band2.V{column}") });
                    grid.Children.Add(cell);
                }

                return grid;
            });
        }
    }
}
