using System.Text.Json;
using Galtaro.Data.Dto.Querying;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using TV = WinUI.TableView;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class QueryDefinitionEditorControl : UserControl
{
    private sealed partial record ParameterEdit;

    /// <summary>
    /// Edit-time copy of a field; ToField folds the edited path and column name back onto the
    /// original record so its other settings survive.
    /// </summary>
    private sealed class FieldEdit
    {
        public QueryDefinitionField? Source { get; set; }
        public string SourcePath { get; set; } = string.Empty;
        public string ColumnName { get; set; } = string.Empty;

        public string SourceDisplay
        {
            get
            {
                var @field = ToField();
                var display = QueryExpressionText.Describe(@field);
                // A non-null Expression marks a computed value, shown with a leading "= " so it
                // stands apart from plain source paths.
                return @field.Expression == null
                    ? display
                    : $"= {display}";
            }
        }

        /// <summary>
        /// With no Source, a default field is the base, so a new row still yields a complete
        /// record.
        /// </summary>
        public QueryDefinitionField ToField()
            => (Source ?? new QueryDefinitionField()) with
            {
                SourcePath = SourcePath,
                ColumnName = ColumnName,
            };
    }

    /// <summary>
    /// Builds each condition row in code: connector word on the left, name and short description on
    /// the right.
    /// </summary>
    private static DataTemplate CreateConditionItemTemplate()
        => new DataTemplate(() =>
        {
            var connector = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                Opacity = 0.45,
                FontFamily = new FontFamily("Consolas"),
            };
            Grid.SetColumn(connector, 0);
            connector.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Connector") });

            var name = new TextBlock
            {
                TextTrimming = TextTrimming.CharacterEllipsis,
            };
            name.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Name") });

            var subtitle = new TextBlock
            {
                FontSize = 11,
                Opacity = 0.6,
                TextTrimming = TextTrimming.CharacterEllipsis,
            };
            subtitle.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Subtitle") });

            var details = new StackPanel();
            details.Children.Add(name);
            details.Children.Add(subtitle);

            var row = new Border { Child = details };
            // The row style is optional; without the resource the border keeps default styling
            // instead of failing.
            if (Application.Current.Resources.TryGetValue("GaltaroListRowBorderStyle", out var rowStyle))
            {
                row.Style = rowStyle as Style;
            }
            Grid.SetColumn(row, 1);

            var grid = new Grid
            {
                Padding = new Thickness(0, 3, 0, 3),
                ColumnSpacing = 4,
            };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            // The connector column sizes to its text and the details take the rest, so long names
            // are ellipsized rather than pushing the connector out.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // Margin is bound to Indent so nested conditions shift right with their nesting level.
            grid.SetBinding(FrameworkElement.MarginProperty, new Binding { Path = new PropertyPath("Indent") });
            grid.Children.Add(connector);
            grid.Children.Add(row);
            return grid;
        });
}
