/*
 * Builds, in code rather than XAML, the row template for a list of person names. Each row is a
 * six-column grid with prefix and suffix pickers, first, middle and last name boxes, and a delete
 * button. The pickers take their choices from this control, while every entered value binds
 * two-way to the row's own item. Every selection or text change is passed to OnFormChanged.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Editors;

public sealed partial class EntityIntakeControl : UserControl
{
    public EntityIntakeControl()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Each realized item gets its own row, built by BuildPersonNameRow.
    /// </summary>
    private DataTemplate CreatePersonNameRowTemplate() => new DataTemplate(BuildPersonNameRow);

    private UIElement BuildPersonNameRow()
    {
        var row = new Grid
        {
            ColumnSpacing = 6,
            Margin = new Thickness(0, 0, 0, 4)
        };
        // Fixed columns total 252px, and the two star columns split the rest equally. For example,
        // a 500px-wide row loses 30px to five 6px gaps, leaving 218px, so first and last names get
        // 109px each.
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80, GridUnitType.Pixel) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Pixel) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80, GridUnitType.Pixel) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(32, GridUnitType.Pixel) });

        row.Children.Add(CreateLookupBox(0, "DataContext.PersonPrefixes", "PrefixId"));
        row.Children.Add(CreateNameBox(1, "First", "FirstName"));
        row.Children.Add(CreateNameBox(2, "M", "MiddleName"));
        row.Children.Add(CreateNameBox(3, "Last", "LastName"));
        row.Children.Add(CreateLookupBox(4, "DataContext.PersonSuffixes", "SuffixId"));

        var deleteButton = new Button
        {
            Content = "✕",
            IsTabStop = false
        };
        Grid.SetColumn(deleteButton, 5);
        // The control's own resources are checked before the application's. If neither has the
        // key, or the value isn't a Style, the button keeps its default look.
        if (Resources.TryGetValue("DeleteRowButtonStyle", out var style)
            || Application.Current.Resources.TryGetValue("DeleteRowButtonStyle", out style))
        {
            deleteButton.Style = style as Style;
        }
        // A path-less binding sets Tag to the row's data item itself, so the button carries the
        // item it belongs to.
        deleteButton.SetBinding(FrameworkElement.TagProperty, new Binding());
        row.Children.Add(deleteButton);

        return row;
    }

    private ComboBox CreateLookupBox(int column, string itemsPath, string selectedValuePath)
    {
        var box = new ComboBox
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            SelectedValuePath = "Id",
            DisplayMemberPath = "Name"
        };
        Grid.SetColumn(box, column);
        // Source = this resolves the path against the control, not the row item, so the lists come
        // from the control's DataContext.
        box.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath(itemsPath), Source = this });
        // This binding has no Source, so it resolves against the row item. The chosen entry's Id
        // is written back to that item.
        box.SetBinding(Selector.SelectedValueProperty, new Binding { Path = new PropertyPath(selectedValuePath), Mode = BindingMode.TwoWay });
        box.SelectionChanged += (sender, e) => OnFormChanged(sender, e);
        return box;
    }

    private TextBox CreateNameBox(int column, string placeholder, string textPath)
    {
        var box = new TextBox
        {
            PlaceholderText = placeholder
        };
        Grid.SetColumn(box, column);
        box.SetBinding(TextBox.TextProperty, new Binding { Path = new PropertyPath(textPath), Mode = BindingMode.TwoWay });
        box.TextChanged += (sender, e) => OnFormChanged(sender, e);
        return box;
    }
}
