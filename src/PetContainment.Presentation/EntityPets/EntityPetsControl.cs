/*
 * Builds the item templates for the device picker and the assignment history in code, each as a
 * two-column grid whose text blocks bind to named properties of the item. Both templates take
 * their brush or text style from application-level resources, looked up by key through one helper.
 * When a key is missing, the text keeps its default look instead of failing.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace PetContainment.Presentation.EntityPets
{
    public sealed partial class EntityPetsControl : UserControl
    {
        /// <summary>
        /// Item template of the device picker: serial number and the name of the pet it is assigned to.
        /// </summary>
        private static DataTemplate CreateDeviceItemTemplate()
        {
            // The factory runs for each item it builds, so every item gets its own grid and text
            // blocks. The two star columns split the width evenly: at the minimum width of 260,
            // minus 12 spacing, each column gets 124.
            return Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(null, (_, _) =>
            {
                var grid = new Grid { ColumnSpacing = 12.0, MinWidth = 260.0 };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });

                var serialNumber = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
                Grid.SetColumn(serialNumber, 0);
                serialNumber.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("SerialNumber") });
                grid.Children.Add(serialNumber);

                var assignedPetName = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
                Grid.SetColumn(assignedPetName, 1);
                assignedPetName.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("AssignedPetName") });
                // If the brush resource is absent, the pet name keeps the inherited foreground.
                if (FindAppResource("TextFillColorSecondaryBrush") is Brush secondaryBrush)
                {
                    assignedPetName.Foreground = secondaryBrush;
                }
                grid.Children.Add(assignedPetName);

                return grid;
            });
        }

        /// <summary>
        /// Item template of the assignment history: period and number of shipments.
        /// </summary>
        private static DataTemplate CreateAssignmentItemTemplate()
        {
            return Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(null, (_, _) =>
            {
                var grid = new Grid { Padding = new Thickness(4.0), ColumnSpacing = 12.0 };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
                // The shipment column sizes to its content, so the period column takes whatever
                // width remains.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });

                var period = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4.0 };
                period.Children.Add(CreateSupportingText(bindingPath: "StartDate"));
                // A fixed separator with no binding, shown between the two bound dates.
                period.Children.Add(CreateSupportingText(text: "–"));
                period.Children.Add(CreateSupportingText(bindingPath: "EndDate"));
                Grid.SetColumn(period, 0);
                grid.Children.Add(period);

                var shipments = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4.0 };
                shipments.Children.Add(CreateSupportingText(bindingPath: "ShipmentCount"));
                shipments.Children.Add(CreateSupportingText(text: "shipments"));
                Grid.SetColumn(shipments, 1);
                grid.Children.Add(shipments);

                return grid;
            });
        }

        /// <summary>
        /// Makes one text block with a fixed text, a binding, or both. When both are given, the
        /// binding is set after the text and replaces it.
        /// </summary>
        private static TextBlock CreateSupportingText(string bindingPath = null, string text = null)
        {
            var textBlock = new TextBlock();
            if (text != null)
            {
                textBlock.Text = text;
            }
            if (bindingPath != null)
            {
                textBlock.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(bindingPath) });
            }
            if (FindAppResource("GaltaroSupportingTextStyle") is Style style)
            {
                textBlock.Style = style;
            }
            return textBlock;
        }

        /// <summary>
        /// Returns null both when there is no current application and when the key is missing.
        /// Callers therefore check the type with a pattern match and skip the resource otherwise.
        /// </summary>
        private static object FindAppResource(string key)
        {
            var resources = Application.Current?.Resources;
            if (resources != null && resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return null;
        }
    }
}
