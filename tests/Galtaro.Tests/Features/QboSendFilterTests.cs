/*
 * Checks QboSendRowFilter.Matches against a row's needs-attention flag for each filter value.
 */
using QuickBooksOnline.Presentation.Shared;

namespace Galtaro.Tests.Features;

// The candidate filter of the QuickBooks send screens (invoices, bills, payments).
public class QboSendFilterTests
{
    [Theory]
    [InlineData(QboSendRowFilter.ReadyToSend, false, true)]
    [InlineData(QboSendRowFilter.ReadyToSend, true, false)]
    [InlineData(QboSendRowFilter.NeedsAttention, true, true)]
    [InlineData(QboSendRowFilter.NeedsAttention, false, false)]
    [InlineData(QboSendRowFilter.All, true, true)]
    public void Ready_rows_and_rows_needing_attention_are_told_apart(QboSendRowFilter filter, bool needsAttention, bool shown)
    {
        // ReadyToSend shows only rows that need no attention, NeedsAttention shows only those that
        // do, and All shows a flagged row.
        Assert.Equal(shown, filter.Matches(needsAttention));
    }
}
