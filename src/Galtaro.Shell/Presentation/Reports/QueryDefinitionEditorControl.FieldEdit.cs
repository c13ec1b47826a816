using System.Text.Json;
using Galtaro.Data.Dto.Querying;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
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

        /// <summary>True when the field totals its value, which makes the set grouped.</summary>
        public bool IsAggregate => Source?.Aggregate is not null;

        /// <summary>The field's calculation; null for a value read straight from its source path.</summary>
        public QueryExpression? Computed => Source?.Expression;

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
    /// Each row: connector word on the left, name and short description on
    /// the right.
    /// </summary>
    private static DataTemplate CreateConditionItemTemplate()
        // The connector column sizes to its text and the details take the rest, so long names
        // are ellipsized rather than pushing the connector out; Margin is bound to Indent so nested
        // sets shift right with their depth. (Read from XAML text: the DataTemplate(Func)
        // constructor is internal in Uno 7.)
        => (DataTemplate)XamlReader.Load(
            """
            <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation">
                <Grid Padding="0,3,0,3" ColumnSpacing="4" Margin="{Binding Indent}">
                    <Grid.ColumnDefinitions>
                        <ColumnDefinition Width="Auto" />
                        <ColumnDefinition Width="*" />
                    </Grid.ColumnDefinitions>
                    <TextBlock Text="{Binding Connector}" VerticalAlignment="Center" Opacity="0.45" FontFamily="Consolas" />
                    <Border Grid.Column="1" Style="{StaticResource GaltaroListRowBorderStyle}">
                        <StackPanel>
                            <TextBlock Text="{Binding Name}" TextTrimming="CharacterEllipsis" />
                            <TextBlock Text="{Binding Subtitle}" FontSize="11" Opacity="0.6" TextTrimming="CharacterEllipsis" />
                        </StackPanel>
                    </Border>
                </Grid>
            </DataTemplate>
            """);
}
