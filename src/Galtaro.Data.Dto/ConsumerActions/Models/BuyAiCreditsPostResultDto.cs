namespace Galtaro.Data.Dto.ConsumerActions.Models;

/// <summary>
/// Result of the POST.
/// </summary>
public record BuyAiCreditsPostResultDto
{
    /// <summary>True on success (order booked + credits applied); false on validation/semantic failure (plan disabled, block cap exceeded, total mismatch, decline).</summary>
    public bool IsSuccessful { get; set; }

    /// <summary>User-facing message; on success contains a receipt-friendly summary, on failure the specific reason.</summary>
    public string Message { get; set; } = string.Empty;

    /// <summary>The CustomerOrder id of the booked order; use it to fetch the invoice / receipt downstream. 0 on failure.</summary>
    public int OrderId { get; init; }

    /// <summary>The total charged on the order.</summary>
    public decimal Total { get; init; }

    /// <summary>How many AI credits were granted on this transaction (Blocks × plan BlockCredits at the current config).</summary>
    public int CreditsAdded { get; init; }

    /// <summary>True when the purchased credits were applied to the account. False surfaces the apply-pending banner.</summary>
    public bool CreditsApplied { get; init; }
}
