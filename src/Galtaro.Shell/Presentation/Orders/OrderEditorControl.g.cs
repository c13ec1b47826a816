using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.Orders
{
    public sealed partial class OrderEditorControl : UserControl
    {
        private DataTemplate CreateOrderEntityItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var rowButton = new Button
                {
                    HorizontalContentAlignment = HorizontalAlignment.Stretch,
                    Style = LookupStyle("GaltaroListRowButtonStyle"),
                };
                rowButton.Click += OrderEntity_Click;
                rowButton.SetBinding(FrameworkElement.TagProperty, new Binding());

                var rowGrid = new Grid { ColumnSpacing = 8 };
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), MinWidth = 100 });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

                var roleText = new TextBlock
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    Style = LookupStyle("GaltaroSupportingTextStyle"),
                };
                Grid.SetColumn(roleText, 0);
                roleText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Role") });
                rowGrid.Children.Add(roleText);

                var nameText = new TextBlock
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    Style = LookupStyle("GaltaroBodyTextStyle"),
                };
                Grid.SetColumn(nameText, 1);
                nameText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Entity.FileAs") });
                rowGrid.Children.Add(nameText);

                var jumpButton = new JumpToButton
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    Caption = "Go to entity",
                };
                Grid.SetColumn(jumpButton, 2);
                jumpButton.SetBinding(JumpToButton.EntityIdProperty, new Binding { Path = new PropertyPath("Entity.Id") });
                rowGrid.Children.Add(jumpButton);

                rowButton.Content = rowGrid;
                return rowButton;
            });
        }

        private static Style? LookupStyle(string key)
        {
            return Application.Current.Resources.TryGetValue(key, out var value) ? value as Style : null;
        }
    }
}
