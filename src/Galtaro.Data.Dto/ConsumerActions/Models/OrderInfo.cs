/*
 * An order's totals plus the amount to pay against it. ApplyAmtToPayText cleans, parses, rounds
 * and clamps typed input into AmtToPay, and AmtToPayText formats it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

public class OrderInfo
{
    public int OrderId { get; set; }
    public DateOnly OrderDate { get; set; }
    public decimal PretaxTotal { get; set; }
    public decimal TaxRate { get; set; }
    public decimal TaxTotal { get; set; }
    public decimal Total { get; set; }
    public decimal AmountPaid { get; set; }
    public decimal Balance { get; set; }

    /// <summary>
    /// A negative balance gives 0, so the Clamp below never gets a maximum under its minimum.
    /// </summary>
    public decimal MaxToPay => Math.Max(Balance, 0.0m);
    public decimal AmtToPay { get; set; }
    public bool IsSelected { get; set; }
    public string AmtToPayText => AmtToPay.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
    
    public void ApplyAmtToPayText(string? text)
    {
        var cleanedText = (text ?? string.Empty)
            .Replace("$", string.Empty)
            .Replace(",", string.Empty)
            .Trim();

        if (!decimal.TryParse(
                cleanedText,
                System.Globalization.NumberStyles.Number,
                System.Globalization.CultureInfo.InvariantCulture,
                out var value))
        {
            // Unparsable text leaves AmtToPay unchanged.
            return;
        }

        value = Math.Round(value, 2, MidpointRounding.AwayFromZero);
        // Example: "$1,234.565" becomes 1234.565, rounds to 1234.57, then clamps to 1000 when
        // Balance is 1000.
        AmtToPay = Math.Clamp(value, 0m, MaxToPay);
    }
    
    public List<OrderDetail> OrderDetails { get; set; } = new();
}
