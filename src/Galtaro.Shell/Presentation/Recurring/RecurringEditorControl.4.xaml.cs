/*
 * Builds in code the row templates for two lists in the recurring editor, styling their text with
 * styles looked up from application-wide resources. Event role rows are flat, transparent buttons
 * that show the role name and the entity's FileAs text, separated by a dot. Each button's Tag
 * holds the row's bound item, and its click goes to EventRoleRow_Click. Occurrence rows show the
 * actual date beside a status message.
 */
namespace Galtaro.Shell.Presentation.Recurring
{
    using Microsoft.UI;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Media;

    public sealed partial class RecurringEditorControl : UserControl
    {
        /// <summary>
        /// This method is an instance method, unlike the occurrence template, because each row it
        /// builds wires the control's own EventRoleRow_Click handler.
        /// </summary>
        private DataTemplate CreateEventRoleItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var roleName = new TextBlock
                {
                    Style = FindStyle("GaltaroSupportingTextStyle"),
                };
                roleName.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("EventRoleName") });

                var separator = new TextBlock
                {
                    Text = "·",
                    Style = FindStyle("GaltaroSupportingTextStyle"),
                };

                var entityName = new TextBlock
                {
                    Style = FindStyle("GaltaroBodyTextStyle"),
                };
                entityName.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Entity.FileAs") });

                var row = new Button
                {
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Stretch,
                    Background = new SolidColorBrush(Colors.Transparent),
                    BorderThickness = new Thickness(0d),
                    Padding = new Thickness(4d, 6d, 4d, 6d),
                    Content = new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                        Spacing = 8d,
                        Children = { roleName, separator, entityName },
                    },
                };
                // A Binding with no path binds Tag to the data item itself. The shared click
                // handler can then find out which item was clicked.
                row.SetBinding(FrameworkElement.TagProperty, new Binding());
                row.Click += EventRoleRow_Click;

                return row;
            });
        }

        private static DataTemplate CreateOccurrenceItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var actualDate = new TextBlock
                {
                    Margin = new Thickness(0d, 0d, 12d, 0d),
                    Style = FindStyle("GaltaroSupportingTextStyle"),
                };
                // The date column is sized Auto, so it takes only the width its text needs, and
                // the star column gives the remaining width to the message.
                Grid.SetColumn(actualDate, 0);
                actualDate.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("ActualDate") });

                // CharacterEllipsis trims a long status message within its star column instead of
                // letting it overflow the row.
                var statusMessage = new TextBlock
                {
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    Style = FindStyle("GaltaroBodyTextStyle"),
                };
                Grid.SetColumn(statusMessage, 1);
                statusMessage.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("StatusMessage") });

                var row = new Grid
                {
                    Padding = new Thickness(0d, 4d, 0d, 4d),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Auto) },
                        new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) },
                    },
                    Children = { actualDate, statusMessage },
                };

                return row;
            });
        }

        private static Style FindStyle(string key)
        {
            // A missing key, or a resource that is not a Style, both yield null. The caller then
            // sets a null Style rather than getting an exception.
            return Application.Current.Resources.TryGetValue(key, out var value) ? value as Style : null;
        }
    }
}
