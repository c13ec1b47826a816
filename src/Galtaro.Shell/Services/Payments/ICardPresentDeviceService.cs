namespace Galtaro.Shell.Services.Payments;

public sealed class CardPresentAvailability
{
    /// <summary>
    /// When false, Reason is set and DeviceName is null; when true, the reverse.
    /// </summary>
    public bool IsAvailable { get; init; }

    /// <summary>Why it isn't available, when it isn't — shown on the payment panel.</summary>
    public string? Reason { get; init; }

    public string? DeviceName { get; init; }

    public static CardPresentAvailability Available(string deviceName) => new() { IsAvailable = true, DeviceName = deviceName };
    public static CardPresentAvailability Unavailable(string reason) => new() { IsAvailable = false, Reason = reason };
}

public sealed class CardPresentSaleRequest
{
    /// <summary>
    /// The cents of the amount also select the outcome in the simulated reader.
    /// </summary>
    public decimal Amount { get; init; }
    public int CompanyId { get; init; }

    /// <summary>The order the sale pays for, e.g. "INV-1042".</summary>
    public string OrderReference { get; init; } = string.Empty;
}

/// <summary>
/// Outcome of one attempt at the reader. A declined, cancelled or failed sale is reported
/// through <see cref="Status"/>, not as an exception.
/// </summary>
public sealed class CardPresentSaleResult
{
    public CardPresentSaleStatus Status { get; init; }

    /// <summary>Gateway reference for a refund or void. Null unless the transaction ran.</summary>
    public string? TransactionId { get; init; }

    /// <summary>Issuer authorization code.</summary>
    public string? AuthorizationNumber { get; init; }

    /// <summary>Card number as it appears on a receipt. Never the full number.</summary>
    public string? CardNumberMasked { get; init; }

    public string? CardBrand { get; init; }

    /// <summary>Entry mode — e.g. "Tap" — for receipt text.</summary>
    public string? EntryMode { get; init; }

    /// <summary>What the terminal actually charged.</summary>
    public decimal AmountCharged { get; init; }

    /// <summary>EMV application identifier, hex.</summary>
    public string? Aid { get; init; }

    /// <summary>The application the EMV kernel ran, e.g. "VISA CREDIT".</summary>
    public string? ApplicationLabel { get; init; }

    /// <summary>The printer-ready cardholder-verification statement, when the terminal offered one.</summary>
    public string? PinStatement { get; init; }

    /// <summary>Identifier of the terminal that ran the sale.</summary>
    public string? TerminalId { get; init; }

    /// <summary>Merchant id a refund must run against.</summary>
    public string? MerchantId { get; init; }

    /// <summary>Human-readable detail surfaced alongside a non-approved status.</summary>
    public string? Message { get; init; }

    /// <summary>
    /// Only Approved counts; every other status is a non-approved result.
    /// </summary>
    public bool IsApproved => Status == CardPresentSaleStatus.Approved;
}

/// <summary>
/// Raised while a sale runs, possibly from a background thread.
/// </summary>
public sealed class CardPresentPromptEventArgs : EventArgs
{
    public CardPresentPromptEventArgs(CardPresentPromptKind kind, string message)
    {
        Kind = kind;
        Message = message;
    }

    public CardPresentPromptKind Kind { get; }

    /// <summary>Display text, e.g. "Tap, insert or swipe card" or "Remove card".</summary>
    public string Message { get; }
}
