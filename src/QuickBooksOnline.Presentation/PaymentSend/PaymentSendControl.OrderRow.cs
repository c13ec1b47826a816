/*
 * Builds in code the visual for one order line: a three-column Grid whose cells get their values
 * through path-only bindings. These bindings resolve against whatever object becomes the row's
 * DataContext, so the method returns an unfilled template.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Controls;

namespace QuickBooksOnline.Presentation.PaymentSend;

public sealed partial class PaymentSendControl : UserControl, IQboSectionGrids
{
    // One order line inside a customer card: label with a jump button,
    // the amount, and the order's accounting status.
    private static Grid CreateOrderRow()
    {
        var resources = Application.Current.Resources;
        // The resource values are read once, when the row is built; the explicit casts throw if a
        // key holds a value of another type.
        var captionSize = (double)resources["GaltaroFontSizeCaption"];

        var row = new Grid { ColumnSpacing = 8, Padding = new Thickness(0, 2, 0, 2) };
        // The star column takes what the fixed columns leave: in a 400 px row, 80 + 120 + two 8 px
        // gaps leave 184 px for the label.
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80, GridUnitType.Pixel) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Pixel) });

        var labelPanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2 };
        var orderLabel = new TextBlock { VerticalAlignment = VerticalAlignment.Center, FontSize = captionSize };
        orderLabel.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("OrderLabel") });
        labelPanel.Children.Add(orderLabel);
        var jumpButton = new JumpToButton { Caption = "Go to order", IconSize = 12 };
        // The button gets the same OrderId as the data item, so each row targets its own order.
        jumpButton.SetBinding(JumpToButton.OrderIdProperty, new Binding { Path = new PropertyPath("OrderId") });
        labelPanel.Children.Add(jumpButton);
        Grid.SetColumn(labelPanel, 0);
        row.Children.Add(labelPanel);

        var amount = new TextBlock { TextAlignment = TextAlignment.Right, FontSize = captionSize };
        Grid.SetColumn(amount, 1);
        // The amount is shown right-aligned and run through the app-wide currency converter, not
        // displayed raw.
        amount.SetBinding(TextBlock.TextProperty, new Binding
        {
            Path = new PropertyPath("Amount"),
            Converter = (IValueConverter)resources["CurrencyConverter"]
        });
        row.Children.Add(amount);

        var status = new TextBlock
        {
            FontSize = captionSize,
            Foreground = (Brush)resources["TextFillColorTertiaryBrush"]
        };
        Grid.SetColumn(status, 2);
        status.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("OrderAccountingStatusMessage") });
        row.Children.Add(status);

        // The caller must set the DataContext, or all bound cells stay empty.
        return row;
    }
}
