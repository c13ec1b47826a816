using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using QuickBooksOnline.Presentation.Shared;
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;

namespace QuickBooksOnline.Presentation.BillSend;

/// <summary>
/// Code-behind for the Bill Send grid. Send All first flips every row to
/// be sent to <see cref="QboRowSendStatus.Pending"/>, then sends the rows
/// one by one in order, paging and scrolling ahead so each row is visible
/// when its status turns green or red.
/// </summary>
public sealed partial class BillSendControl : UserControl
{
    /// <summary>
    /// Sets the send flag on every shown bill row. Turning the flag off
    /// asks for confirmation first.
    /// </summary>
    public async Task SetSendOnShownAsync(bool send)
    {
        if (DataContext is not BillSendViewModel vm)
        {
            return;
        }

        var shown = await vm.Model.FilteredBillRows;
        if (shown == null || shown.Count == 0)
        {
            return;
        }

        if (!send)
        {
            // Turning the flag off needs confirmation; if it is declined, no row changes.
            if (!await QboConfirm.SendOffAllShownAsync(this, shown.Count, "bill"))
            {
                return;
            }
        }

        await vm.Model.SetBillSendFlagAsync(shown, send);
    }

    /// <summary>
    /// Send All: all rows to be sent show PENDING first, then the actual
    /// sends run in order, with a scroll-ahead so that when a record turns
    /// green or red it is already visible.
    /// </summary>
    private async void SendAllWithScrollAndStatusAsync()
    {
        if (DataContext is not BillSendViewModel vm)
        {
            return;
        }

        var shown = await vm.Model.FilteredBillRows;
        // Only rows already flagged for sending are sent; the rest of the shown rows are left as
        // they are.
        var rowsToSend = shown?.Where(r => r.SendToAccounting).ToList();

        if (rowsToSend == null || rowsToSend.Count == 0)
        {
            return;
        }

        var pageSize = await vm.Model.BillPageSize;
        // A page size of zero would make the page division throw, so the grid's default is used
        // instead.
        if (pageSize == 0)
        {
            pageSize = 25; // grid page size fallback
        }

        // All rows show as pending first.
        foreach (var row in rowsToSend)
        {
            row.SendStatus = QboRowSendStatus.Pending;
        }

        // In-order sends, scroll-ahead: for each row, move the grid to the
        // page that holds it, let the page change and the scroll apply,
        // then send.
        foreach (var row in rowsToSend)
        {
            // Pages are 1-based, so a row's page is its index divided by the page size, plus one.
            // With a page size of 25, index 0 is page 1 and index 25 is page 2.
            var nextPage = (uint)((shown.IndexOf(row) / (int)pageSize) + 1);
            await vm.Model.BillCurrentPage.SetAsync(nextPage);
            // Yielding gives the grid a turn to load the new page before the row is looked up for
            // scrolling.
            await Task.Yield();

            ScrollRowIntoView(row);
            await Task.Yield();   // let the grid scroll apply before sending

            await vm.Model.SendOneBillRowAsync(row);
        }
        // This is set only after every flagged row has been sent in turn.
        await vm.Model.SendCompleted.SetAsync(true);
    }
}
