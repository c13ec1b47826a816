using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Accounting.Enums;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders.Enums;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// This is the full Order information. Used for editing an order.
/// </summary>
public partial class OrderInformationDto
{
    public int Id { get; set; }

    public int CompanyId { get; set; }

    public string? CompanyName { get; set; }

    /// <summary>
    /// Should only be used for information purposes. Status is managed on the backend or will be orchestrated for them from the front end.
    /// </summary>
    public int OrderStatusId { get; set; }

    /// <summary>
    /// Name of the order's status. Display-only; never persisted.
    /// </summary>
    public string? OrderStatusName { get; set; }

    public EntityLiteDto? Entity { get; set; }

    /// <summary>
    /// Nullable, unlike OrderItems and Payments, which default to empty lists; check for null
    /// before iterating.
    /// </summary>
    public List<OrderEntityDto>? OrderEntities { get; set; }

    /// <summary>
    /// Each lookup id here is a plain int paired with an optional nested object, so readers cannot
    /// rely on the object being filled.
    /// </summary>
    public int OrderTypeId { get; set; }

    public OrderTypeDto? OrderType { get; set; }

    public int OrderTermId { get; set; }

    public OrderTermDto? OrderTerm { get; set; }

    public int OrderCategoryId { get; set; }

    public OrderCategoryDto? OrderCategory { get; set; }

    public int AccountingClassId { get; set; }

    public AccountingClassDto? AccountingClass { get; set; }

    public int PromotionId { get; set; }

    public int InventoryLocationId { get; set; }

    public InventoryLocationDto? InventoryLocation { get; set; }

    public int TaxCodeId { get; set; }

    public TaxCodeDto? TaxCode { get; set; }

    public decimal TaxRate { get; set; }

    /// <summary>
    /// Nullable, so an order can carry a TaxRate with no recorded source.
    /// </summary>
    public OrderTaxSourceEnum? TaxSource { get; set; }

    public bool TaxApproximate { get; set; }

    public int? EventId { get; set; }

    public DateOnly OrderDate { get; set; }

    public DateTime? PostedDate { get; set; }

    public DateOnly? InstalledDate { get; set; }

    public DateOnly? DatePaid { get; set; }

    public DateTime? BatchIdentifier { get; set; }

    /// <summary>
    /// Order-level send flag. Each payment in Payments carries its own SendToAccounting separately.
    /// </summary>
    public bool SendToAccounting { get; set; }

    public int? FulfillmentStatusId { get; set; }

    // Default to -1 rather than 0 so an order that has never been through
    // sync doesn't present as already resolved.
    public int AccountingStatusId { get; set; } = -1;

    /// <summary>
    /// Reason text for the status. AccountingStatusDisplay appends it after a colon unless it is
    /// blank or equals "Ok" in any casing. For example, Failed with "Timeout" shows "Send failed:
    /// Timeout". A status id with no label case gives an empty label, so the same message shows as
    /// ": Timeout".
    /// </summary>
    public string? AccountingStatusMessage { get; set; }

    public string? AccountingTransactionNumber { get; set; }

    public string? AccountingId { get; set; }

    /// <summary>
    /// Plain-English name for <see cref="AccountingStatusEnum"/>. Display-only, never persisted.
    /// </summary>
    [JsonIgnore]
    public string AccountingStatusLabel => (AccountingStatusEnum)AccountingStatusId switch
    {
        AccountingStatusEnum.Ok => HasAccountingRecord ? "Sent to QuickBooks" : string.Empty,
        AccountingStatusEnum.ConfirmedMatch => "Matched in QuickBooks",
        AccountingStatusEnum.Unapplied => "Sent to QuickBooks, not yet applied",
        AccountingStatusEnum.Pending => "Send pending",
        AccountingStatusEnum.Failed => "Send failed",
        AccountingStatusEnum.Ignored => "Ignored by accounting",
        _ => string.Empty,
    };

    /// <summary>
    /// True when the order's send to accounting failed. Drives the red badge
    /// and the Re-send action.
    /// </summary>
    [JsonIgnore]
    public bool IsAccountingFailed => AccountingStatusId == (int)AccountingStatusEnum.Failed;

    /// <summary>
    /// The full status line shown under the badge, including the reason when one
    /// was recorded (e.g. "Send failed: waiting for the customer's QuickBooks link").
    /// </summary>
    [JsonIgnore]
    public string AccountingStatusDisplay =>
        !string.IsNullOrWhiteSpace(AccountingStatusMessage) && !string.Equals(AccountingStatusMessage, "Ok", StringComparison.OrdinalIgnoreCase)
            ? $"{AccountingStatusLabel}: {AccountingStatusMessage}"
            : AccountingStatusLabel;

    public decimal TaxableTotal { get; set; }

    public decimal NonTaxableTotal { get; set; }

    public decimal SubTotal { get; set; }

    public decimal TaxTotal { get; set; }

    public decimal Total { get; set; }

    public decimal AmountPaid { get; set; }

    public decimal Balance { get; set; }

    public string? Notes { get; set; }

    public string? Memo { get; set; }

    public string? ShipToName { get; set; }

    public string? ShipToAddress { get; set; }

    public string? ShipToAddress2 { get; set; }

    public string? ShipToCity { get; set; }

    public string? ShipToState { get; set; }

    public string? ShipToPostalCode { get; set; }

    public string? ShipToCounty { get; set; }

    /// <summary>
    /// Collections start empty rather than null, so a new order serializes with [] for items and
    /// payments.
    /// </summary>
    public List<OrderItemDto> OrderItems { get; set; } = [];

    public List<OrderPaymentDto> Payments { get; set; } = [];
}
