using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.CommissionProcessing
{
    partial class CommissionProcessingControl
    {
        /// <summary>
        /// Template for one commission row: a card with a selection ring, customer, order, amounts and status chips.
        /// </summary>
        internal static DataTemplate CreateCommissionRowTemplate() => new DataTemplate(BuildCommissionRow);

        private static UIElement BuildCommissionRow()
        {
            var content = new Grid { ColumnSpacing = 12 };
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var check = new CheckBox
            {
                MinWidth = 0,
                Padding = new Thickness(0),
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetRow(check, 0);
            Grid.SetRowSpan(check, 3);
            Grid.SetColumn(check, 0);
            check.SetBinding(ToggleButton.IsCheckedProperty, new Binding { Path = new PropertyPath("IsChecked"), Mode = BindingMode.TwoWay });
            check.SetBinding(UIElement.VisibilityProperty, Bind("CheckVisibility"));
            content.Children.Add(check);

            var header = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8,
            };
            Grid.SetRow(header, 0);
            Grid.SetColumn(header, 1);

            var customer = new TextBlock
            {
                FontWeight = FontWeights.SemiBold,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Style = Resource<Style>("GaltaroTitleTextStyle"),
            };
            customer.SetBinding(TextBlock.TextProperty, Bind("Customer"));
            header.Children.Add(customer);

            var orderLabel = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                Style = Resource<Style>("GaltaroSupportingTextStyle"),
            };
            orderLabel.SetBinding(TextBlock.TextProperty, Bind("OrderLabel"));
            header.Children.Add(orderLabel);
            content.Children.Add(header);

            var amount = new TextBlock
            {
                FontWeight = FontWeights.SemiBold,
                HorizontalAlignment = HorizontalAlignment.Right,
                FontSize = Resource<double>("GaltaroFontSizeHeader"),
            };
            Grid.SetRow(amount, 0);
            Grid.SetColumn(amount, 2);
            amount.SetBinding(TextBlock.TextProperty, Bind("AmountText"));
            content.Children.Add(amount);

            var productLine = new TextBlock
            {
                Margin = new Thickness(0, 2, 0, 0),
                TextTrimming = TextTrimming.CharacterEllipsis,
                Style = Resource<Style>("GaltaroBodyTextStyle"),
            };
            Grid.SetRow(productLine, 1);
            Grid.SetColumn(productLine, 1);
            productLine.SetBinding(TextBlock.TextProperty, Bind("ProductLine"));
            content.Children.Add(productLine);

            var lineAmount = new TextBlock
            {
                Margin = new Thickness(0, 2, 0, 0),
                HorizontalAlignment = HorizontalAlignment.Right,
                Style = Resource<Style>("GaltaroSupportingTextStyle"),
            };
            Grid.SetRow(lineAmount, 1);
            Grid.SetColumn(lineAmount, 2);
            lineAmount.SetBinding(TextBlock.TextProperty, Bind("LineAmountText"));
            content.Children.Add(lineAmount);

            var footer = new Grid
            {
                Margin = new Thickness(0, 6, 0, 0),
                ColumnSpacing = 8,
            };
            footer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            footer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            Grid.SetRow(footer, 2);
            Grid.SetColumn(footer, 1);
            Grid.SetColumnSpan(footer, 2);

            var chips = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 6,
                VerticalAlignment = VerticalAlignment.Top,
            };

            var carriedOverChip = new Border
            {
                Child = new TextBlock
                {
                    Text = "CARRIED OVER",
                    Style = Resource<Style>("GaltaroChipTextStyle"),
                },
                Style = Resource<Style>("GaltaroCautionChipStyle"),
            };
            carriedOverChip.SetBinding(UIElement.VisibilityProperty, Bind("FlagVisibility"));
            carriedOverChip.SetBinding(ToolTipService.ToolTipProperty, Bind("FlagTip"));
            chips.Children.Add(carriedOverChip);

            var waitingOnText = new TextBlock
            {
                Style = Resource<Style>("GaltaroChipTextStyle"),
            };
            waitingOnText.SetBinding(TextBlock.TextProperty, Bind("WaitingOnChip"));
            var waitingOnChip = new Border
            {
                Child = waitingOnText,
                Style = Resource<Style>("GaltaroCautionChipStyle"),
            };
            waitingOnChip.SetBinding(UIElement.VisibilityProperty, Bind("WaitingOnVisibility"));
            chips.Children.Add(waitingOnChip);
            footer.Children.Add(chips);

            var meta = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.Wrap,
                Style = Resource<Style>("GaltaroCaptionTextStyle"),
            };
            Grid.SetColumn(meta, 1);
            meta.SetBinding(CommissionMetaText.RowProperty, new Binding());
            footer.Children.Add(meta);
            content.Children.Add(footer);

            var card = new Border
            {
                Style = Resource<Style>("GaltaroListCardStyle"),
                Child = content,
            };

            var checkedRing = new Border
            {
                Style = Resource<Style>("GaltaroListCardCheckedRingStyle"),
            };
            checkedRing.SetBinding(UIElement.VisibilityProperty, Bind("CheckedVisibility"));

            var root = new Grid();
            root.Children.Add(card);
            root.Children.Add(checkedRing);
            return root;
        }

        private static Binding Bind(string path) => new Binding { Path = new PropertyPath(path) };

        private static T Resource<T>(string key) => (T)Application.Current.Resources[key];
    }
}
