/*
 * Builds in code the visual tree for one invoice row, binding each element by path to the row's
 * data context. BuildInvoiceRow stacks a header grid above a collapsible detail panel. The header
 * holds status icons that each show only while their flag is true, the order and customer summary,
 * the total, a send toggle and an expand button. Converters, brushes and the caption size are
 * looked up by key through FindResource, so those keys must be in the control's own resources or
 * in the application's before a row is built.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Controls;

namespace QuickBooksOnline.Presentation.InvoiceSend
{
    public sealed partial class InvoiceSendControl : UserControl, IQboSectionGrids
    {
        /// <summary>
        /// Resource key of the converter used for every boolean-to-visibility binding here; Bind
        /// resolves it through FindResource each time.
        /// </summary>
        private const string BoolToVisibility = "BoolToVisibilityConverter";
        /// <summary>
        /// Key of the resource that CaptionSize unboxes, so that resource must hold a double or the
        /// cast throws.
        /// </summary>
        private const string CaptionFontSize = "GaltaroFontSizeCaption";

        // Layout of one invoice row in the invoice list.
        private UIElement BuildInvoiceRow()
        {
            var row = new Border
            {
                Padding = new Thickness(10, 8, 10, 8),
                CornerRadius = new CornerRadius(4),
                BorderThickness = new Thickness(1),
                BorderBrush = ResourceBrush("CardStrokeColorDefaultBrush"),
                Background = ResourceBrush("CardBackgroundFillColorDefaultBrush")
            };
            // No converter is given, so RowOpacity on the data context must already be a number
            // that Opacity can take.
            row.SetBinding(UIElement.OpacityProperty, Bind("RowOpacity"));

            // Header is added before details so that, when expanded, the line items appear below
            // the summary.
            var content = new StackPanel { Spacing = 6 };
            content.Children.Add(BuildInvoiceHeader());
            content.Children.Add(BuildInvoiceDetails());
            row.Child = content;
            return row;
        }

        private Grid BuildInvoiceHeader()
        {
            var grid = new Grid { ColumnSpacing = 12 };
            // Eight columns. Only the star column (index 3, the summary) stretches, which pushes
            // the total, the toggle and the expand button toward the right edge.
            AddColumns(grid,
                GridLength.Auto,
                GridLength.Auto,
                GridLength.Auto,
                new GridLength(1, GridUnitType.Star),
                GridLength.Auto,
                GridLength.Auto,
                GridLength.Auto,
                GridLength.Auto);

            // All four send-state elements share this fixed 24-wide cell and are stacked on top of
            // each other. Which one is seen depends only on which of IsSendPending, IsSending,
            // IsSendSucceeded or IsSendFailed is true, and two true flags would overlap.
            var status = new Grid { VerticalAlignment = VerticalAlignment.Center, Width = 24 };

            var queued = StatusIcon("\uE823", 18, "TextFillColorTertiaryBrush", "IsSendPending");
            ToolTipService.SetToolTip(queued, "Queued");
            status.Children.Add(queued);

            var sending = new ProgressRing { Width = 18, Height = 18, IsActive = true };
            sending.SetBinding(UIElement.VisibilityProperty, Bind("IsSending", BoolToVisibility));
            status.Children.Add(sending);

            var sent = StatusIcon("\uE73E", 18, "SystemFillColorSuccessBrush", "IsSendSucceeded");
            ToolTipService.SetToolTip(sent, "Sent");
            status.Children.Add(sent);

            var failed = StatusIcon("\uE711", 18, "SystemFillColorCriticalBrush", "IsSendFailed");
            // Unlike the fixed "Queued" and "Sent" tips, the failure tooltip shows the row's own
            // SendErrorMessage.
            failed.SetBinding(ToolTipService.ToolTipProperty, Bind("SendErrorMessage"));
            status.Children.Add(failed);

            Grid.SetColumn(status, 0);
            grid.Children.Add(status);

            var attention = StatusIcon("\uE7BA", 14, "SystemFillColorCautionBrush", "NeedsAttention");
            attention.VerticalAlignment = VerticalAlignment.Center;
            attention.SetBinding(ToolTipService.ToolTipProperty, Bind("AttentionTooltip"));
            Grid.SetColumn(attention, 1);
            grid.Children.Add(attention);

            var deposit = StatusIcon("\uE825", 14, "SystemFillColorAttentionBrush", "HasAdvancePayments");
            deposit.VerticalAlignment = VerticalAlignment.Center;
            deposit.SetBinding(ToolTipService.ToolTipProperty, Bind("DepositTooltip"));
            Grid.SetColumn(deposit, 2);
            grid.Children.Add(deposit);

            var summary = BuildInvoiceSummary();
            Grid.SetColumn(summary, 3);
            grid.Children.Add(summary);

            var total = HeaderText();
            total.SetBinding(TextBlock.TextProperty, Bind("Total", "CurrencyConverter"));
            Grid.SetColumn(total, 4);
            grid.Children.Add(total);

            var sendToggle = new ToggleSwitch
            {
                VerticalAlignment = VerticalAlignment.Center,
                OnContent = "Send",
                OffContent = "Hold"
            };
            Grid.SetColumn(sendToggle, 6);
            // TwoWay so flipping the switch writes SendToAccounting back to the row item; the
            // Toggled handler below runs as well.
            sendToggle.SetBinding(ToggleSwitch.IsOnProperty, new Binding { Path = new PropertyPath("SendToAccounting"), Mode = BindingMode.TwoWay });
            sendToggle.Toggled += SendToggle_Toggled;
            ToolTipService.SetToolTip(sendToggle, "Send this invoice to QuickBooks. Switch it off to hold it back — the row stays listed until you Refresh, so you can switch it back on.");
            grid.Children.Add(sendToggle);

            // Transparent background and zero border leave only the chevron glyph visible.
            var expandButton = new Button
            {
                Padding = new Thickness(4),
                Background = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
                Content = new FontIcon { Glyph = "\uE70D", FontSize = 12 }
            };
            Grid.SetColumn(expandButton, 7);
            expandButton.Click += ExpandButton_Click;
            grid.Children.Add(expandButton);

            return grid;
        }

        private StackPanel BuildInvoiceSummary()
        {
            var summary = new StackPanel { Spacing = 2 };

            var titleLine = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 2,
                VerticalAlignment = VerticalAlignment.Center
            };

            // Three inlines: a literal label, a literal space and the bound id, so OrderId 1042
            // reads "Order # 1042".
            var orderText = HeaderText();
            orderText.Inlines.Add(new Run { Text = "Order #" });
            orderText.Inlines.Add(new Run { Text = " " });
            orderText.Inlines.Add(BoundRun("OrderId"));
            titleLine.Children.Add(orderText);

            var goToOrder = new JumpToButton { Caption = "Go to order" };
            // Both jump buttons get CustomerId as EntityId. Only this one also receives OrderId,
            // so it can target the order rather than the customer.
            goToOrder.SetBinding(JumpToButton.EntityIdProperty, Bind("CustomerId"));
            goToOrder.SetBinding(JumpToButton.OrderIdProperty, Bind("OrderId"));
            titleLine.Children.Add(goToOrder);

            var separator = HeaderText();
            separator.Text = " — ";
            titleLine.Children.Add(separator);

            var customerName = HeaderText();
            customerName.SetBinding(TextBlock.TextProperty, Bind("CustomerName"));
            // Foreground comes from CustomerReady passed through the CustomerReadyBrush converter,
            // so the name's colour reflects that flag.
            customerName.SetBinding(TextBlock.ForegroundProperty, Bind("CustomerReady", "CustomerReadyBrush"));
            titleLine.Children.Add(customerName);

            var goToCustomer = new JumpToButton { Caption = "Go to customer" };
            goToCustomer.SetBinding(JumpToButton.EntityIdProperty, Bind("CustomerId"));
            titleLine.Children.Add(goToCustomer);

            summary.Children.Add(titleLine);

            var infoLine = new TextBlock
            {
                FontSize = CaptionSize(),
                Foreground = ResourceBrush("TextFillColorTertiaryBrush")
            };
            // Builds a caption such as a date, then "  |  " from three literal runs, then the tax
            // code name.
            infoLine.Inlines.Add(BoundRun("OrderDate", "DateOnlyConverter"));
            infoLine.Inlines.Add(new Run { Text = " " });
            infoLine.Inlines.Add(new Run { Text = " | " });
            infoLine.Inlines.Add(new Run { Text = " " });
            var taxCode = BoundRun("TaxCodeName");
            // Run is a TextElement rather than a FrameworkElement, so the binding goes through
            // BindingOperations. Its colour follows TaxCodeReady the same way the customer name
            // follows CustomerReady.
            BindingOperations.SetBinding(taxCode, TextElement.ForegroundProperty, Bind("TaxCodeReady", "TaxCodeReadyBrush"));
            infoLine.Inlines.Add(taxCode);
            summary.Children.Add(infoLine);

            var error = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                FontSize = CaptionSize(),
                Foreground = ResourceBrush("SystemFillColorCriticalBrush")
            };
            error.SetBinding(TextBlock.TextProperty, Bind("DisplayErrorMessage"));
            // Text stays collapsed unless HasDisplayError is true, so an empty message takes no
            // space.
            error.SetBinding(UIElement.VisibilityProperty, Bind("HasDisplayError", BoolToVisibility));
            summary.Children.Add(error);

            return summary;
        }

        private Border BuildInvoiceDetails()
        {
            var details = new Border { Padding = new Thickness(24, 4, 0, 0) };
            // Whole detail panel stays collapsed until IsExpanded turns true.
            details.SetBinding(UIElement.VisibilityProperty, Bind("IsExpanded", BoolToVisibility));

            var panel = new StackPanel { Spacing = 2 };

            var header = new Grid { Padding = new Thickness(0, 0, 0, 4) };
            // Part # takes the leftover width while Qty, Price, Total and Tax get fixed widths of
            // 60, 80, 80 and 40, so their headings keep the same positions whatever the row width.
            AddColumns(header,
                new GridLength(1, GridUnitType.Star),
                new GridLength(60),
                new GridLength(80),
                new GridLength(80),
                new GridLength(40));

            header.Children.Add(ColumnHeader("Part #", 0, null));
            header.Children.Add(ColumnHeader("Qty", 1, TextAlignment.Right));
            header.Children.Add(ColumnHeader("Price", 2, TextAlignment.Right));
            header.Children.Add(ColumnHeader("Total", 3, TextAlignment.Right));
            header.Children.Add(ColumnHeader("Tax", 4, TextAlignment.Center));
            panel.Children.Add(header);

            // Each item in Details gets its own element from BuildInvoiceDetailRow, stacked with 1
            // unit between lines.
            var lines = new ItemsRepeater
            {
                Layout = new StackLayout { Spacing = 1 },
                ItemTemplate = new DataTemplate(BuildInvoiceDetailRow)
            };
            // Details is read from the same row data context as the header bindings.
            lines.SetBinding(ItemsRepeater.ItemsSourceProperty, Bind("Details"));
            panel.Children.Add(lines);

            details.Child = panel;
            return details;
        }

        private TextBlock ColumnHeader(string text, int column, TextAlignment? alignment)
        {
            var block = new TextBlock
            {
                Text = text,
                FontWeight = FontWeights.SemiBold,
                FontSize = CaptionSize(),
                Foreground = ResourceBrush("TextFillColorSecondaryBrush")
            };
            // A null alignment leaves the TextBlock's default alignment, which the Part # heading
            // relies on.
            if (alignment.HasValue)
            {
                block.TextAlignment = alignment.Value;
            }
            Grid.SetColumn(block, column);
            return block;
        }

        private FontIcon StatusIcon(string glyph, double fontSize, string brushKey, string visibilityPath)
        {
            var icon = new FontIcon
            {
                Glyph = glyph,
                FontSize = fontSize,
                Foreground = ResourceBrush(brushKey)
            };
            // Visibility of each icon is driven solely by the named boolean path through the
            // shared converter.
            icon.SetBinding(UIElement.VisibilityProperty, Bind(visibilityPath, BoolToVisibility));
            return icon;
        }

        /// <summary>
        /// Static because it reads no resources: the 13-point semibold style is fixed rather than
        /// taken from a theme key.
        /// </summary>
        private static TextBlock HeaderText() => new TextBlock
        {
            FontWeight = FontWeights.SemiBold,
            FontSize = 13,
            VerticalAlignment = VerticalAlignment.Center
        };

        private Run BoundRun(string path, string? converterKey = null)
        {
            var run = new Run();
            BindingOperations.SetBinding(run, Run.TextProperty, Bind(path, converterKey));
            return run;
        }

        private Binding Bind(string path, string? converterKey = null)
        {
            // No Source is set, so each binding resolves against the DataContext the element
            // inherits from the row.
            var binding = new Binding { Path = new PropertyPath(path) };
            if (converterKey != null)
            {
                // The looked-up resource must implement IValueConverter, or this cast throws while
                // the row is being built.
                binding.Converter = (IValueConverter)FindResource(converterKey);
            }
            return binding;
        }

        private static void AddColumns(Grid grid, params GridLength[] widths)
        {
            foreach (var width in widths)
            {
                // Columns are appended in argument order, so the position of a width in the call
                // is the column index that Grid.SetColumn uses.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = width });
            }
        }

        private double CaptionSize() => (double)FindResource(CaptionFontSize);

        private Brush ResourceBrush(string key) => (Brush)FindResource(key);

        /// <summary>
        /// Control-level resources win over application resources with the same key, so a key can
        /// be overridden locally for this control alone.
        /// </summary>
        private object FindResource(string key) =>
            Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];
    }
}
