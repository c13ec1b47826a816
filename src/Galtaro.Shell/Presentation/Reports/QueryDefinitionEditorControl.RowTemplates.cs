/*
 * Sets up the row templates and button routing of the query editor's field, variable and parameter
 * lists. SetRowTemplates gives each list a template and adds one Tapped handler per list, and
 * Template parses a row's XAML text into a DataTemplate. The row texts and RowButton_Tapped share
 * a contract. Each button's Tag is bound to the row's item, and its Name, EditButton or
 * RemoveButton, picks the action, so renaming a button in the XAML text changes what a tap on it
 * does.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// The row templates of the editor's lists: the field, variable and parameter rows are read from
/// XAML text, as the DataTemplate(Func) constructor is internal in Uno 7. Such a template carries no
/// handlers, so each list takes the tap on a row's edit or remove button (its Tag is the row) and
/// hands it to the row's edit or remove click handler.
/// </summary>
public sealed partial class QueryDefinitionEditorControl
{
    /// <summary>
    /// The sets list uses its own template from CreateConditionItemTemplate and gets no tap handler
    /// here, so RowButton_Tapped never sees it.
    /// </summary>
    private void SetRowTemplates()
    {
        SetsList.ItemTemplate = CreateConditionItemTemplate();
        FieldsList.ItemTemplate = Template(FieldRowXaml);
        VariablesList.ItemTemplate = Template(VariableRowXaml);
        ParametersList.ItemTemplate = Template(ParameterRowXaml);

        foreach (var list in new[] { FieldsList, VariablesList, ParametersList })
        {
            // Passing true makes the handler run even for taps a row button has already marked
            // handled.
            list.AddHandler(TappedEvent, new TappedEventHandler(RowButton_Tapped), true);
        }
    }

    /// <summary>
    /// Only the default presentation namespace is declared, so the row texts cannot use x: or other
    /// prefixes, which is why they use Name rather than x:Name. Their bindings resolve against each
    /// list item.
    /// </summary>
    private static DataTemplate Template(string row) => (DataTemplate)XamlReader.Load(
        "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" + row + "</DataTemplate>");

    // Name and source share the free width equally.
    private const string FieldRowXaml = """
        <Grid Padding="0,1,0,1" ColumnSpacing="8">
            <Grid.ColumnDefinitions>
                <ColumnDefinition Width="*" />
                <ColumnDefinition Width="*" />
                <ColumnDefinition Width="Auto" />
                <ColumnDefinition Width="Auto" />
            </Grid.ColumnDefinitions>
            <TextBlock Text="{Binding ColumnName}" VerticalAlignment="Center" TextTrimming="CharacterEllipsis" />
            <TextBlock Grid.Column="1" Text="{Binding SourceDisplay}" ToolTipService.ToolTip="{Binding SourceDisplay}" VerticalAlignment="Center" Opacity="0.6" TextTrimming="CharacterEllipsis" />
            <HyperlinkButton Name="EditButton" Grid.Column="2" Padding="4" VerticalAlignment="Center" Tag="{Binding}" ToolTipService.ToolTip="Edit this field — rename it, total it, or compute it">
                <FontIcon Glyph="&#xE70F;" FontSize="12" FontFamily="{ThemeResource SymbolThemeFontFamily}" />
            </HyperlinkButton>
            <HyperlinkButton Name="RemoveButton" Grid.Column="3" Padding="4" VerticalAlignment="Center" Tag="{Binding}">
                <FontIcon Glyph="&#xE74D;" FontSize="12" FontFamily="{ThemeResource SymbolThemeFontFamily}" />
            </HyperlinkButton>
        </Grid>
        """;

    // The name over its source in smaller, dimmed type.
    private const string VariableRowXaml = """
        <Grid Padding="0,3,0,3" ColumnSpacing="8">
            <Grid.ColumnDefinitions>
                <ColumnDefinition Width="*" />
                <ColumnDefinition Width="Auto" />
                <ColumnDefinition Width="Auto" />
            </Grid.ColumnDefinitions>
            <StackPanel VerticalAlignment="Center">
                <TextBlock Text="{Binding ColumnName}" TextTrimming="CharacterEllipsis" />
                <TextBlock Text="{Binding SourceDisplay}" ToolTipService.ToolTip="{Binding SourceDisplay}" FontSize="11" Opacity="0.6" TextTrimming="CharacterEllipsis" />
            </StackPanel>
            <HyperlinkButton Name="EditButton" Grid.Column="1" Padding="4" VerticalAlignment="Center" Tag="{Binding}" ToolTipService.ToolTip="Edit this variable">
                <FontIcon Glyph="&#xE70F;" FontSize="12" FontFamily="{ThemeResource SymbolThemeFontFamily}" />
            </HyperlinkButton>
            <HyperlinkButton Name="RemoveButton" Grid.Column="2" Padding="4" VerticalAlignment="Center" Tag="{Binding}" ToolTipService.ToolTip="Remove this variable">
                <FontIcon Glyph="&#xE74D;" FontSize="12" FontFamily="{ThemeResource SymbolThemeFontFamily}" />
            </HyperlinkButton>
        </Grid>
        """;

    // Title and summary, then edit and remove (.2.g.cs, CreateParameterItemTemplate).
    private const string ParameterRowXaml = """
        <Grid Padding="0,3,0,3" ColumnSpacing="8">
            <Grid.ColumnDefinitions>
                <ColumnDefinition Width="*" />
                <ColumnDefinition Width="Auto" />
                <ColumnDefinition Width="Auto" />
            </Grid.ColumnDefinitions>
            <StackPanel VerticalAlignment="Center">
                <TextBlock Text="{Binding Title}" TextTrimming="CharacterEllipsis" />
                <TextBlock Text="{Binding Summary}" FontSize="11" Opacity="0.6" TextTrimming="CharacterEllipsis" />
            </StackPanel>
            <HyperlinkButton Name="EditButton" Grid.Column="1" Padding="4" VerticalAlignment="Center" Tag="{Binding}" ToolTipService.ToolTip="Edit this parameter">
                <FontIcon Glyph="&#xE70F;" FontSize="12" FontFamily="{ThemeResource SymbolThemeFontFamily}" />
            </HyperlinkButton>
            <HyperlinkButton Name="RemoveButton" Grid.Column="2" Padding="4" VerticalAlignment="Center" Tag="{Binding}" ToolTipService.ToolTip="Remove this parameter">
                <FontIcon Glyph="&#xE74D;" FontSize="12" FontFamily="{ThemeResource SymbolThemeFontFamily}" />
            </HyperlinkButton>
        </Grid>
        """;

    private void RowButton_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Walks up from the tapped element toward the list that raised the event and stops at the
        // list itself. A tap outside any button reaches the list and does nothing.
        for (var d = e.OriginalSource as DependencyObject; d is not null && d != sender; d = VisualTreeHelper.GetParent(d))
        {
            // Passes over elements that are not buttons, such as the FontIcon inside a button, and
            // buttons whose Tag is null, until a tagged button is reached.
            if (d is not ButtonBase { Tag: not null } button)
            {
                continue;
            }

            // Any name other than EditButton counts as remove.
            var edit = button.Name == "EditButton";
            if (sender == FieldsList)
            {
                // The button goes to the field handler as its sender; its Tag holds the field row
                // the handler acts on.
                if (edit) EditField_Click(button, e); else RemoveField_Click(button, e);
            }
            else if (sender == VariablesList)
            {
                if (edit) EditVariable_Click(button, e); else RemoveVariable_Click(button, e);
            }
            else if (edit)
            {
                EditParameter_Click(button, e);
            }
            else
            {
                RemoveParameter_Click(button, e);
            }
            // Stops at the first tagged button, so one tap runs exactly one edit or remove
            // handler.
            return;
        }
    }
}
