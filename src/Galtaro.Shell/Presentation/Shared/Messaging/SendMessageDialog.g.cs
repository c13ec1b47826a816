using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Shared.Messaging
{
    public sealed partial class SendMessageDialog
    {
        /// <summary>
        /// Card shown for one recipient group: a check box selecting the whole group,
        /// the group's title and subtitle, and the group's visible contacts.
        /// </summary>
        private static UIElement BuildRecipientGroupItem()
        {
            var selectAll = new CheckBox
            {
                MinWidth = 0,
            };
            Grid.SetColumn(selectAll, 0);
            selectAll.SetBinding(ToggleButton.IsCheckedProperty, new Binding
            {
                Path = new PropertyPath(nameof(RecipientGroup.AllSelected)),
                Mode = BindingMode.TwoWay,
            });

            var title = new TextBlock
            {
                TextTrimming = TextTrimming.CharacterEllipsis,
                Style = Resource<Style>("BodyStrongTextBlockStyle"),
            };
            title.SetBinding(TextBlock.TextProperty, new Binding
            {
                Path = new PropertyPath(nameof(RecipientGroup.Title)),
                Mode = BindingMode.OneWay,
            });

            var subtitle = new TextBlock
            {
                TextTrimming = TextTrimming.CharacterEllipsis,
                Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
            };
            subtitle.SetBinding(TextBlock.TextProperty, new Binding
            {
                Path = new PropertyPath(nameof(RecipientGroup.Subtitle)),
                Mode = BindingMode.OneWay,
            });
            subtitle.SetBinding(UIElement.VisibilityProperty, new Binding
            {
                Path = new PropertyPath(nameof(RecipientGroup.SubtitleVisibility)),
                Mode = BindingMode.OneWay,
            });

            var titles = new StackPanel
            {
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(titles, 1);
            titles.Children.Add(title);
            titles.Children.Add(subtitle);

            var header = new Grid
            {
                ColumnSpacing = 8,
            };
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            header.Children.Add(selectAll);
            header.Children.Add(titles);

            var contacts = new ItemsControl
            {
                Margin = new Thickness(18, 0, 0, 0),
                ItemTemplate = new DataTemplate(BuildContactItem),
            };
            contacts.SetBinding(ItemsControl.ItemsSourceProperty, new Binding
            {
                Path = new PropertyPath(nameof(RecipientGroup.VisibleContacts)),
                Mode = BindingMode.OneWay,
            });

            var content = new StackPanel
            {
                Spacing = 4,
            };
            content.Children.Add(header);
            content.Children.Add(contacts);

            return new Border
            {
                Margin = new Thickness(0, 0, 0, 8),
                Padding = new Thickness(8),
                CornerRadius = new CornerRadius(4),
                BorderThickness = new Thickness(1),
                BorderBrush = Resource<Brush>("DividerStrokeColorDefaultBrush"),
                Background = Resource<Brush>("LayerFillColorDefaultBrush"),
                Child = content,
            };
        }

        private static T Resource<T>(string key) where T : class
            => Application.Current.Resources[key] as T;
    }
}
