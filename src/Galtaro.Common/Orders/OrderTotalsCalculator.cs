namespace Galtaro.Common.Orders;

/// <summary>
/// One line considered while computing order totals: the unit price, quantity,
/// discount percent (0–1), and whether the line is taxable.
/// </summary>
public readonly record struct OrderTotalsLine(decimal Price, decimal Quantity, decimal Discount, bool IsTaxable)
{
    /// <summary>
    /// Discount is a fraction: price 10, quantity 2, discount 0.25 gives 15.
    /// </summary>
    public decimal Extended => Price * Quantity * (1 - Discount);
}

/// <summary>
/// The computed totals of an order. Amounts other than the balance are
/// unrounded; callers round to cents when presenting (see
/// <see cref="OrderTotalsCalculator.RoundCents"/>).
/// </summary>
public readonly record struct OrderTotals(
    decimal TaxableTotal,
    decimal NonTaxableTotal,
    decimal SubTotal,
    decimal TaxTotal,
    decimal Total,
    decimal AmountPaid,
    decimal Balance);

/// <summary>
/// Pure order-total arithmetic. No I/O, no entity metadata — the caller adapts
/// its model into lines and supplies the tax rate and amount already paid.
/// </summary>
public static class OrderTotalsCalculator
{
    /// <summary>
    /// Tax is computed once on the whole taxable subtotal at the order's rate:
    /// summing per-line tax is not equivalent because each line's tax would be
    /// rounded to cents before summing (a cent of drift per taxable line).
    /// </summary>
    public static OrderTotals Compute(IEnumerable<OrderTotalsLine> lines, decimal taxRate, decimal amountPaid)
    {
        decimal taxableTotal = 0;
        decimal nonTaxableTotal = 0;

        foreach (var line in lines)
        {
            if (line.IsTaxable)
            {
                taxableTotal += line.Extended;
            }
            else
            {
                nonTaxableTotal += line.Extended;
            }
        }

        var subTotal = taxableTotal + nonTaxableTotal;
        // Left unrounded; 100 taxable at 0.0825 gives 8.25.
        var taxTotal = taxableTotal * taxRate;
        var total = subTotal + taxTotal;
        // Only the total is rounded before the payment is subtracted; amountPaid is used as given.
        // Total 10.005 becomes 10.01, so a payment of 10 leaves 0.01.
        var balance = RoundCents(total) - amountPaid;

        return new OrderTotals(taxableTotal, nonTaxableTotal, subTotal, taxTotal, total, amountPaid, balance);
    }

    /// <summary>Rounds to cents away from zero so x.xx5 rounds the way an operator reads it.</summary>
    public static decimal RoundCents(decimal value)
    {
        // Midpoints move away from zero for negatives too: -2.345 becomes -2.35.
        return Math.Round(value, 2, MidpointRounding.AwayFromZero);
    }
}
