namespace Galtaro.Data.Dto.Payments;

/// <summary>
/// Credit card convenience fee quote for a given entity + amount.
/// FeeAmount is 0 when no fee applies (no data, not eligible, or debit card).
/// TotalAmount = Amount + FeeAmount.
/// </summary>
public class CreditCardFeeQuoteDto
{
    public decimal Amount { get; set; }
    public decimal FeeRate { get; set; }
    /// <summary>
    /// A 0 here does not tell which of the no-fee cases applied.
    /// </summary>
    public decimal FeeAmount { get; set; }
    /// <summary>
    /// Stored, not computed here; by the rule above, Amount 100.00 and FeeAmount 3.00 give 103.00.
    /// </summary>
    public decimal TotalAmount { get; set; }
    /// <summary>uno_pz.dbo.Cards.op_CardType — null when unknown.</summary>
    public int? CardType { get; set; }

    /// <summary>Credit-only type (no debit side).</summary>
    public bool CreditOnly { get; set; }
}

/// <summary>Inputs for computing a quote.</summary>
public class CreditCardFeeQuoteRequestDto
{
    /// <summary>
    /// Non-nullable, so every request names a company, unlike EntityId.
    /// </summary>
    public int CompanyId { get; set; }

    /// <summary>
    /// Null = walk-in (the fresh card is not on file yet; fee applies on credit rates).
    /// Set = saved account/member — the resolved card decides the fee.
    /// </summary>
    public int? EntityId { get; set; }

    public decimal Amount { get; set; }

    /// <summary>
    /// Mode B: quote for an existing uno_pz.dbo.Cards row (payment vault Set-default confirm
    /// and Edit Card modal, DIP-339). When set, Bin/EntityId/type flags are ignored.
    /// </summary>
    public int? CustomerPaymentAccountId { get; set; }

    /// <summary>
    /// Fresh card's first six digits for walk-in estimates. Null in saved-account mode.
    /// </summary>
    public string? Bin { get; set; }
}
