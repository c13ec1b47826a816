/*
 * Builds a flat style for row-removal buttons and places child elements in the editor's layout
 * grid. Each static helper sets Grid attached properties and, for the tag picker, data bindings.
 * These settings only take effect once the element sits inside a Grid.
 */
using Uno.UI.Xaml;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Editors
{
    public sealed partial class EntityIntakeControl : UserControl
    {
        /// <summary>
        /// Each call returns a new Style instance. The transparent background and zero border make
        /// the button flat, and the tooltip is set through a style setter.
        /// </summary>
        private static Style RemoveButtonStyle() => new()
        {
            TargetType = typeof(Button),
            Setters =
            {
                new Setter { Property = Control.PaddingProperty, Value = new Thickness(4, 2, 4, 2) },
                new Setter { Property = FrameworkElement.MinWidthProperty, Value = 28.0 },
                new Setter { Property = Control.BackgroundProperty, Value = new SolidColorBrush(Microsoft.UI.Colors.Transparent) },
                new Setter { Property = Microsoft.UI.Xaml.Controls.Control.BorderThicknessProperty, Value = new Thickness(0) },
                new Setter { Property = ToolTipService.ToolTipProperty, Value = "Remove this row" },
            }
        };

        private static void PlaceTagPicker(ChipPickerControl picker)
        {
            Grid.SetRow(picker, 3);
            Grid.SetColumn(picker, 1);
            // Paths resolve against the picker's DataContext, so these property names must exist
            // on that object.
            picker.SetBinding(ChipPickerControl.ItemsProperty, new Microsoft.UI.Xaml.Data.Binding { Path = new PropertyPath("TagPickerItems") });
            picker.SetBinding(ChipPickerControl.SaveAsyncProperty, new Microsoft.UI.Xaml.Data.Binding { Path = new PropertyPath("SaveSelectedTagsAsyncDelegate") });
            // The converter is read from Application.Current.Resources when this runs, so it must
            // already be registered there as an IValueConverter.
            picker.SetBinding(UIElement.VisibilityProperty, new Microsoft.UI.Xaml.Data.Binding
            {
                Path = new PropertyPath("ShowTagsSection"),
                Converter = (Microsoft.UI.Xaml.Data.IValueConverter)Application.Current.Resources["BoolToVisibilityConverter"]
            });
        }

        private static void PlaceHeaderCard(SectionCard card)
        {
            Grid.SetRow(card, 0);
            Grid.SetColumn(card, 0);
            // Starting at column 0 and spanning 2, the card covers columns 0 and 1, above the tag
            // picker in column 1.
            Grid.SetColumnSpan(card, 2);
        }

        /// <summary>
        /// Only the column is set, and the row keeps its current value.
        /// </summary>
        private static void PlaceInColumn(TextBlock text, int column) => Grid.SetColumn(text, column);
    }
}
