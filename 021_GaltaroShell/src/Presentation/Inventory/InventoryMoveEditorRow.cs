using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Inventory;

/// <summary>
/// One row of the move editor's two lists. Uno 7.0.65 has no public DataTemplate(Func&lt;UIElement&gt;)
/// constructor, which the code-built editor (InventoryMoveEditorControl.2.xaml.cs) used for its row
/// templates; the template holds this host instead, and the host takes its tree from the enclosing
/// editor's row builders (BuildMoveRowTemplate in .3, BuildMoveItem in .4) once it is in the tree.
/// </summary>
public sealed partial class InventoryMoveEditorRow : UserControl
{
    public const string PickList = "PickList";
    public const string MoveItem = "MoveItem";

    public InventoryMoveEditorRow()
    {
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        Loaded += OnLoaded;
    }

    /// <summary><see cref="PickList"/> or <see cref="MoveItem"/>.</summary>
    public string Kind { get; set; } = MoveItem;

    internal static DataTemplate Template(string kind) => (DataTemplate)XamlReader.Load(
        $"""
        <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                      xmlns:local="using:Galtaro.Shell.Presentation.Inventory">
            <local:InventoryMoveEditorRow Kind="{kind}" />
        </DataTemplate>
        """);

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (Content is not null)
        {
            return;
        }

        for (var parent = VisualTreeHelper.GetParent(this); parent is not null; parent = VisualTreeHelper.GetParent(parent))
        {
            if (parent is InventoryMoveEditorControl editor)
            {
                Content = editor.BuildRow(Kind);
                return;
            }
        }
    }
}

public sealed partial class InventoryMoveEditorControl
{
    internal UIElement BuildRow(string kind) =>
        kind == InventoryMoveEditorRow.PickList ? BuildMoveRowTemplate() : BuildMoveItem();
}
