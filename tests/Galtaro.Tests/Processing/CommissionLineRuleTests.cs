/*
 * Checks CommissionLineRow's rules on single payroll lines. These are the WaitingOn text built
 * from posting status, payment date, balance and pay basis; the carried-over flag set by
 * SetBatchMonth; and a row built as not selectable refusing to be checked.
 */
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Presentation.CommissionProcessing;

namespace Galtaro.Tests.Processing;

// The rules of a commission payroll line (commission processing screen): what a pending line still
// waits on, and when a ready line counts as carried over into the batch month.
public class CommissionLineRuleTests
{
    /// <summary>
    /// Order status id that the rows treat as posted. The theory's other status, 1, yields
    /// Unposted.
    /// </summary>
    private const int Posted = 2;

    [Theory]
    [InlineData(CommissionPayBasis.Paid, Posted, "2026-03-10", 0, "")]
    [InlineData(CommissionPayBasis.Paid, Posted, "2026-03-10", 25, "Unpaid")]          // part paid still waits
    [InlineData(CommissionPayBasis.Paid, 1, null, 100, "Unposted + Unpaid")]
    [InlineData(CommissionPayBasis.Posted, Posted, null, 100, "")]                      // only the paid basis waits on payment
    [InlineData(CommissionPayBasis.Posted, 1, null, 0, "Unposted")]
    public void A_line_waits_on_posting_and_on_payment_only_under_the_paid_basis(
        CommissionPayBasis basis, int statusId, string? paid, int balance, string expected)
    {
        // Only the fields the rule reads are set, and the order date is fixed, so just status,
        // payment date and balance vary.
        var line = new CommissionPayrollLineDto
        {
            OrderStatusId = statusId,
            OrderDate = new DateOnly(2026, 3, 1),
            DatePaid = paid is null ? null : DateOnly.Parse(paid),
            Balance = balance,
        };

        // Under the paid basis, missing posting and missing payment both show, joined with a plus.
        // A positive balance counts as unpaid even when a paid date is present.
        Assert.Equal(expected, new CommissionLineRow(line, basis, selectable: false).WaitingOn);
    }

    [Fact]
    public void A_line_earned_before_the_batch_month_is_carried_over_and_the_first_of_the_month_is_not()
    {
        // Every line gets the same early order date, so only the paid date differs.
        CommissionLineRow Paid(int month, int day) => new(
            new CommissionPayrollLineDto { OrderStatusId = Posted, OrderDate = new DateOnly(2026, 1, 5), DatePaid = new DateOnly(2026, month, day) },
            CommissionPayBasis.Paid, selectable: true);
        var batchMonth = new DateOnly(2026, 3, 1);
        var lastOfFebruary = Paid(2, 28);
        var firstOfMarch = Paid(3, 1);

        // A paid date before the batch month counts as carried over. The first day of the batch
        // month is inside the month.
        lastOfFebruary.SetBatchMonth(batchMonth);
        firstOfMarch.SetBatchMonth(batchMonth);

        Assert.True(lastOfFebruary.IsCarriedOver);
        Assert.False(firstOfMarch.IsCarriedOver);
    }

    [Fact]
    public void A_line_that_cannot_be_selected_stays_unchecked()
    {
        var row = new CommissionLineRow(new CommissionPayrollLineDto { OrderStatusId = Posted }, CommissionPayBasis.Paid, selectable: false);

        // The setter is expected to ignore true on a row that is not selectable.
        row.IsChecked = true;

        Assert.False(row.IsChecked);
    }
}
