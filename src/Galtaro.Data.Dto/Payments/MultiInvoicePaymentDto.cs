using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Payments;

/// <summary>
/// Single header + N allocations posted across up to N companies under one
/// shared payment-vault card. Records PmtBatch on the API; each company gets
/// its own PmtInfo row linked back to the batch.
/// </summary>
public class MultiInvoicePaymentRequestDto
{
    public int EntityId { get; set; }
    public List<MultiInvoiceAllocationDto> Allocations { get; set; } = new();
    public int PaymentMethodId { get; set; }
    public int PaymentCategoryId { get; set; }
    /// <summary>
    /// DateOnly, so there is no time part. The properties below keep their initializers when the
    /// JSON omits them: ApplyCcFee true, PointOfOrigin as set, PaymentPayload a cash payload.
    /// </summary>
    public DateOnly PaymentDate { get; set; }

    /// <summary>
    /// When true (default), each company-allocation auto-adds its own
    /// independent cc fee. Works for both vault-card and keyed-card mode.
    /// </summary>
    public bool ApplyCcFee { get; set; } = true;

    /// <summary>External source tag stored on PmtBatch. Informational.</summary>
    public string PointOfOrigin { get; set; } = "UnoPayments";

    /// <summary>
    /// Stable client-supplied key for safe duplicate handling. The server
    /// populates the replay body in the same operation as the save, so a redo
    /// returns the original result instead of re-charging.
    /// </summary>
    public string? IdempotencyKey { get; set; }

    /// <summary>
    /// Polymorphic payment payload. Two shapes supported:
    /// - <see cref="PaymentProcessCreditCardSaved"/>: vault-card mode (existing UnoPZ-stored card)
    /// - <see cref="PaymentProcessCreditCardKeyed"/>: keyed-card mode (walk-in or vaulted-with-keyed-number)
    /// Server switches on runtime type.
    /// </summary>
    [JsonConverter(typeof(PaymentPayloadConverter))]
    public IPaymentPayload PaymentPayload { get; set; } = new PaymentProcessCash();
}

public class MultiInvoiceAllocationDto
{
    public int CompanyId { get; set; }
    public int OrderId { get; set; }
    public decimal Amount { get; set; }
}

public class MultiInvoicePaymentResultDto
{
    /// <summary>
    /// With an empty list, AllApproved is false only because of its Count guard, since All() on an
    /// empty list is true; AnyApproved is false too. With two approved rows and one declined,
    /// AnyApproved is true and AllApproved false.
    /// </summary>
    public List<CompanyPaymentResultDto> CompanyResults { get; set; } = new();

    /// <summary>True iff every result row is approved. UI triggers close + email on this.</summary>
    public bool AllApproved => CompanyResults.Count > 0 && CompanyResults.All(r => r.Approved);

    /// <summary>True iff at least one row approved. UI uses this to fan-out the shared email.</summary>
    public bool AnyApproved => CompanyResults.Any(r => r.Approved);
}

public class CompanyPaymentResultDto
{
    public int CompanyId { get; set; }
    public string? CompanyName { get; set; }
    public decimal Amount { get; set; }
    /// <summary>
    /// The fee for this company alone; with ApplyCcFee each allocation adds its own fee
    /// independently.
    /// </summary>
    public decimal CcFee { get; set; }
    public bool Approved { get; set; }
    public int PaymentId { get; set; }
    public string? ProcessorResult { get; set; }
    public string? Error { get; set; }
}

/// <summary>
/// Invoice row used to populate the multi-company picker.
/// </summary>
public class PayableInvoiceDto
{
    public int OrderId { get; set; }
    public int CompanyId { get; set; }
    public string? CompanyName { get; set; }
    public int EntityId { get; set; }
    public string? EntityName { get; set; }
    public DateOnly OrderDate { get; set; }
    public string? OrderTypeName { get; set; }
    public decimal Total { get; set; }
    /// <summary>
    /// Balance and Total are both stored; Balance is not computed from Total here.
    /// </summary>
    public decimal Balance { get; set; }
}
