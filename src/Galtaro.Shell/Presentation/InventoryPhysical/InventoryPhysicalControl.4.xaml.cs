/*
 * Builds, in code, the item templates for a grouped list. Each group becomes an Expander: its
 * header binds DisplayName and Summary, and its body lists the group's Rows. Each row shows a
 * check box beside primary text, detail text and an optional unposted note. Fonts and brushes come
 * from application resources looked up by key, and the code skips any that are missing.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.InventoryPhysical
{
    public sealed partial class InventoryPhysicalControl : UserControl
    {
        /// <summary>
        /// The template gets its elements from BuildGroupElement, so the group layout is defined
        /// only there.
        /// </summary>
        private static DataTemplate CreateGroupItemTemplate() => new DataTemplate(BuildGroupElement);

        private static UIElement BuildGroupElement()
        {
            var title = new TextBlock
            {
                FontWeight = FontWeights.SemiBold
            };
            title.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("DisplayName") });

            var summary = new TextBlock();
            summary.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Summary") });
            ApplyResource(summary, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
            ApplyResource(summary, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");

            // ItemsSource binds to the group's Rows, so each row element built by BuildRowElement
            // binds against one item of that collection.
            var rows = new ItemsControl
            {
                ItemTemplate = new DataTemplate(BuildRowElement)
            };
            rows.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Rows") });

            // The 4-unit bottom margin separates stacked groups. Stretch alignment lets the header
            // and rows fill the available width.
            return new Expander
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(0.0, 0.0, 0.0, 4.0),
                Header = new StackPanel
                {
                    Spacing = 2.0,
                    Padding = new Thickness(0.0, 4.0, 0.0, 4.0),
                    Children = { title, summary }
                },
                Content = rows
            };
        }

        private static UIElement BuildRowElement()
        {
            // The Auto column sizes to the check box, and the star column takes the remaining
            // width, which gives the wrapping text a bounded width to wrap within.
            var grid = new Grid
            {
                Padding = new Thickness(0.0, 4.0, 0.0, 4.0),
                ColumnSpacing = 10.0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) },
                    new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) }
                }
            };

            // A MinWidth of 0 stops a default minimum width from widening the Auto column beyond
            // the box itself.
            var check = new CheckBox
            {
                MinWidth = 0.0,
                VerticalAlignment = VerticalAlignment.Center
            };
            Grid.SetColumn(check, 0);
            // TwoWay mode writes the user's toggles back to IsSelected on the row item.
            check.SetBinding(ToggleButton.IsCheckedProperty, new Binding { Path = new PropertyPath("IsSelected"), Mode = BindingMode.TwoWay });

            var primary = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap
            };
            primary.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Primary") });

            var detail = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap
            };
            detail.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Detail") });
            ApplyResource(detail, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
            ApplyResource(detail, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");

            var unpostedNote = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap
            };
            unpostedNote.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("UnpostedNote") });
            // No converter is set, so UnpostedVisibility must supply a Visibility value directly.
            unpostedNote.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("UnpostedVisibility") });
            ApplyResource(unpostedNote, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
            // The caution brush sets the note apart from the secondary-coloured detail line above
            // it.
            ApplyResource(unpostedNote, TextBlock.ForegroundProperty, "SystemFillColorCautionBrush");

            var texts = new StackPanel
            {
                Spacing = 1.0,
                Children = { primary, detail, unpostedNote }
            };
            Grid.SetColumn(texts, 1);

            grid.Children.Add(check);
            grid.Children.Add(texts);
            return grid;
        }

        /// <summary>
        /// Does nothing when there is no current application or the key is absent, so the element
        /// keeps its default. For example, without "GaltaroFontSizeBody" the summary keeps its
        /// default font size. The value is copied once at build time, so later changes to the
        /// dictionary entry are not picked up.
        /// </summary>
        private static void ApplyResource(DependencyObject target, DependencyProperty property, string key)
        {
            if (Application.Current?.Resources is { } resources && resources.TryGetValue(key, out var value))
            {
                target.SetValue(property, value);
            }
        }
    }
}
