/*
 * Sets up, in code, the item templates and event wiring for an editor of adornments. The
 * constructor first loads the XAML-defined controls, then gives the adornment list a template
 * showing each item's Name. It gives the image combo a template showing a 20-pixel image beside a
 * name, and subscribes the editor fields' change events to shared handlers.
 */
using Galtaro.Shell.Services.CustomControl;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

public sealed partial class AdornmentsControl : UserControl, IClosableControl
{
    /// <summary>
    /// Its Name and Source properties match the binding paths in BuildImageItem, so renaming them
    /// would leave those bindings empty.
    /// </summary>
    private sealed class AdornmentImageVM
    {
        public int Id { get; init; }
        public string Name { get; init; } = string.Empty;
        public ImageSource? Source { get; init; }
    }

    public AdornmentsControl()
    {
        InitializeComponent();
        // Must run after InitializeComponent, because it assigns to and subscribes on the controls
        // that call creates.
        InitializeLayout();
    }

    private void InitializeLayout()
    {
        AdornmentList.ItemTemplate = new DataTemplate(BuildAdornmentItem);
        ImageCombo.ItemTemplate = new DataTemplate(BuildImageItem);

        NewButton.Click += NewButton_Click;
        AdornmentList.SelectionChanged += AdornmentList_SelectionChanged;
        // All text and selection edits share one handler, while both number boxes, both color
        // pickers and the image combo each go to their own handler.
        NameBox.TextChanged += OnFieldChanged;
        TextBox.TextChanged += OnFieldChanged;
        LocationCombo.SelectionChanged += OnFieldChanged;
        AlignmentCombo.SelectionChanged += OnFieldChanged;
        XOffsetBox.ValueChanged += OnNumberChanged;
        YOffsetBox.ValueChanged += OnNumberChanged;
        ForeColorPicker.ColorChanged += OnColorChanged;
        BackColorPicker.ColorChanged += OnColorChanged;
        ImageCombo.SelectionChanged += OnImageChanged;
    }

    private static UIElement BuildAdornmentItem()
    {
        var name = new TextBlock
        {
            FontWeight = FontWeights.SemiBold,
            TextTrimming = TextTrimming.CharacterEllipsis
        };
        // The binding sets no Source, so Name is read from each row's DataContext, which is the
        // item being shown.
        name.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Name") });

        return new StackPanel
        {
            Padding = new Thickness(4, 6, 4, 6),
            Children = { name }
        };
    }

    private static UIElement BuildImageItem()
    {
        var image = new Image
        {
            Width = 20,
            Height = 20,
            Stretch = Stretch.Uniform
        };
        // Uniform stretch keeps the picture's aspect ratio while fitting it inside the 20 by 20
        // box.
        image.SetBinding(Image.SourceProperty, new Binding { Path = new PropertyPath("Source") });

        var name = new TextBlock
        {
            VerticalAlignment = VerticalAlignment.Center
        };
        name.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Name") });

        return new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Children = { image, name }
        };
    }
}
