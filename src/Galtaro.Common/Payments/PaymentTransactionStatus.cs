namespace Galtaro.Common.Payments;

/// <summary>
/// Status of a charge, refund, or void transaction as returned by the payment
/// processor.
/// </summary>
public class PaymentTransactionStatus
{
    /// <summary>
    /// Unset values keep their defaults: DateTime.MinValue here, false for Approved, 0 for Amount,
    /// and empty rather than null for the strings, so a missing field reads as empty text.
    /// </summary>
    public DateTime TransactionDate { get; set; }

    /// <summary>Merchant reference number assigned by the processor.</summary>
    public string ReferenceNumber { get; set; } = string.Empty;

    /// <summary>Order number echoed back from the request.</summary>
    public string OrderNumber { get; set; } = string.Empty;

    /// <summary>Processor approval status text (e.g. "APPROVED").</summary>
    public string ApprovalStatus { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to false, so a status that was never filled in reads as not approved.
    /// </summary>
    public bool Approved { get; set; }

    public decimal Amount { get; set; }

    /// <summary>Masked card number echoed by the processor, when present.</summary>
    public string CardNumber { get; set; } = string.Empty;

    /// <summary>Address verification service response code.</summary>
    public string AvsResponse { get; set; } = string.Empty;

    /// <summary>Card verification value response code.</summary>
    public string CvResponse { get; set; } = string.Empty;

    /// <summary>Authorization code assigned by the card network.</summary>
    public string AuthCode { get; set; } = string.Empty;

    /// <summary>EMV application identifier (EMV transactions only).</summary>
    public string Aid { get; set; } = string.Empty;

    /// <summary>EMV transport key (EMV transactions only).</summary>
    public string TransportKey { get; set; } = string.Empty;

    /// <summary>EMV application label (EMV transactions only).</summary>
    public string ApplicationLabel { get; set; } = string.Empty;

    /// <summary>EMV PIN statement (EMV transactions only).</summary>
    public string PinStatement { get; set; } = string.Empty;

    /// <summary>Terminal identifier that processed the transaction.</summary>
    public string TerminalId { get; set; } = string.Empty;
}
