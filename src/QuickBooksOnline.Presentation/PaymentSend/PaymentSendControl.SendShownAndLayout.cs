/*
 * Loads customer rows into their section, sends the filtered payment rows one by one, and builds
 * the page's buttons, counters, cards and panels from application resources. Every data path goes
 * through the Model of the PaymentSendViewModel in DataContext and does nothing if another object
 * is there. Sending reads FilteredPaymentRows and PaymentPageSize, pages and scrolls to each row,
 * posts it, then sets SendCompleted. That flag controls whether the Load Next Batch button is
 * shown. Several builders also store the element they create in a field.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using QuickBooksOnline.Presentation.BillSend;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;

namespace QuickBooksOnline.Presentation.PaymentSend;

public sealed partial class PaymentSendControl : UserControl, IQboSectionGrids
{
    // Loads the customer rows into the Customers section.
    private async Task BindCustomersAsync()
    {
        if (DataContext is not PaymentSendViewModel { Model: var model })
            return;
        var section = CustomersSection;
        // The section is only reloaded after the awaited rows arrive.
        var customers = await model.CustomerRows;
        section.ReloadItems(customers);
    }

    /// <summary>
    /// Sends the rows the filter shows one at a time, in the order shown, skipping any
    /// row whose Send toggle is switched off. Each row's page is opened and the row is
    /// scrolled into view before it is posted.
    /// </summary>
    private async void OnSendShownClick(object sender, RoutedEventArgs e)
    {
        if (DataContext is not PaymentSendViewModel { Model: var model })
            return;

        var filtered = await model.FilteredPaymentRows;
        // The filtered list can be null, and rows with SendToAccounting off are left out. If
        // nothing is left, the method returns without setting SendCompleted.
        var rows = filtered?.Where(r => r.SendToAccounting).ToList();
        if (rows is null || rows.Count == 0)
            return;

        var pageSize = await model.PaymentPageSize;
        // A size of 0 falls back to 25 so that the page division below cannot divide by zero.
        if (pageSize == 0)
            pageSize = 25;

        // Every row is marked Pending before the first post, so the whole batch shows as queued
        // while the sends run.
        foreach (var r in rows)
            r.SendStatus = QboRowSendStatus.Pending;

        foreach (var row in rows)
        {
            // The page comes from the row's position in the full filtered list, not in the send
            // list, and pages start at 1. For example, index 30 with a page size of 25 gives 30 /
            // 25 + 1 = page 2.
            var page = (uint)(filtered.IndexOf(row) / (int)pageSize + 1);
            await model.PaymentCurrentPage.SetAsync(page, CancellationToken.None);
            // Yielding gives the UI thread a turn so the page change can take effect before the
            // row is scrolled to.
            await Task.Yield();
            ScrollRowIntoView(row);
            await Task.Yield();
            // Each post is awaited, so only one row is in flight at a time.
            await model.SendOnePaymentRowAsync(row);
        }

        // The Load Next Batch button's visibility is bound to this flag.
        await model.SendCompleted.SetAsync(true, CancellationToken.None);
    }

    /// <summary>
    /// The cast is unchecked, so the resource must exist and be of type T.
    /// </summary>
    private static T Resource<T>(string key) => (T)Application.Current.Resources[key];

    private TextBlock BuildCandidateCountText()
    {
        var text = new TextBlock
        {
            FontSize = Resource<double>("GaltaroFontSizeBody"),
            Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
        };
        // With no Source set, the binding resolves CandidateCount against the control's
        // DataContext.
        text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("CandidateCount") });
        return text;
    }

    private Button BuildLoadNextBatchButton()
    {
        // The field is set as well as returned, so other members can reach the button.
        LoadNextBatchButton = new Button { Name = "LoadNextBatchButton" };
        LoadNextBatchButton.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("SendCompleted"),
            Converter = Resource<IValueConverter>("BoolToVisibilityConverter"),
        });
        LoadNextBatchButton.Click += LoadNextBatch_Click;
        ToolTipService.SetToolTip(LoadNextBatchButton, "Clears the rows you just sent and loads the next batch from the server.");
        return LoadNextBatchButton;
    }

    private Button BuildSendShownButton()
    {
        var button = new Button { Style = Resource<Style>("AccentButtonStyle") };
        button.Click += OnSendShownClick;
        ToolTipService.SetToolTip(button, "Sends the rows the filter is showing, skipping any with Send switched off.");
        return button;
    }

    private QboSendListToolsControl BuildPaymentTools()
    {
        PaymentTools = new QboSendListToolsControl { Name = "PaymentTools" };
        // The tools show the filtered count against the total candidate count.
        PaymentTools.SetBinding(QboSendListToolsControl.VisibleCountProperty, new Binding { Path = new PropertyPath("FilteredPaymentCount") });
        PaymentTools.SetBinding(QboSendListToolsControl.TotalCountProperty, new Binding { Path = new PropertyPath("CandidateCount") });
        PaymentTools.FilterChanged += PaymentTools_FilterChanged;
        PaymentTools.LoadSizeChanged += PaymentTools_LoadSizeChanged;
        PaymentTools.SendOffAllShownRequested += PaymentTools_SendOffAllShown;
        PaymentTools.SendOnAllShownRequested += PaymentTools_SendOnAllShown;
        return PaymentTools;
    }

    private static Border BuildCardBorder() =>
        new Border { BorderBrush = Resource<Brush>("CardStrokeColorDefaultBrush") };

    private Grid BuildPaymentsSection()
    {
        PaymentsSection = new Grid { Name = "PaymentsSection" };
        // Places the payments grid in row 2 of its parent grid.
        Grid.SetRow(PaymentsSection, 2);
        return PaymentsSection;
    }

    // Used for the card in row 0 and the card in row 2.
    private static Border BuildRowCard(int row)
    {
        var border = new Border
        {
            BorderBrush = Resource<Brush>("CardStrokeColorDefaultBrush"),
            Background = Resource<Brush>("SemiOpaqueCardBackgroundBrush"),
        };
        Grid.SetRow(border, row);
        return border;
    }

    private ActivityLogPanel BuildActivityLog()
    {
        ActivityLog = new ActivityLogPanel { Name = "ActivityLog" };
        return ActivityLog;
    }
}
