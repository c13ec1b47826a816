using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using QuickBooksOnline.Presentation.AccessToken;
using Uno.Extensions.Reactive.UI;
using Galtaro.Shell.Selectors;
using Galtaro.Shell.Controls; // Use Galtaro Shell Controls instead of WinUI

namespace QuickBooksOnline.Presentation.PaymentSend
{
    public sealed partial class PaymentSendControl : UserControl, IQboSectionGrids
    {
        /// <summary>Panel for an order's apply labels: the labels sit side by side and wrap.</summary>
        private static ItemsPanelTemplate CreateOrderApplyItemsPanel()
        {
            // Each realized panel gets its own WrapPanel instance from the factory, so spacing is
            // set per panel.
            return new ItemsPanelTemplate(() => new Galtaro.Shell.Controls.WrapPanel
            {
                ColumnSpacing = 8d,
                RowSpacing = 2d
            });
        }

        /// <summary>Template for a single apply label, coloured by whether the order is still missing in the accounting service.</summary>
        private static DataTemplate CreateOrderApplyItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new TextBlock();
                // Direct cast to double: the resource must exist and be a double, or each label
                // creation throws.
                label.FontSize = (double)Application.Current.Resources["GaltaroFontSizeCaption"];
                label.SetBinding(TextBlock.TextProperty, new Binding
                {
                    Path = new PropertyPath("OrderApplyLabel")
                });
                // The converter is looked up by key in application resources and cast; a missing
                // key or a resource that is not an IValueConverter throws when the template is
                // built.
                label.SetBinding(TextBlock.ForegroundProperty, new Binding
                {
                    Path = new PropertyPath("OrderNotInQbo"),
                    Converter = (IValueConverter)Application.Current.Resources["OrderPendingApplyBrush"]
                });
                return label;
            });
        }
    }
}
