using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Data.Dto.Orders.EmailImport;

/// <summary>
/// Tenant-customized configuration for the `emailorderimport` action queue,
/// persisted as the `email_order_import` capability's payload.
/// </summary>
public class EmailOrderImportCapabilityPayloadDto
{
    /// <summary>Value of the customer-source entity-tag field the ingestion keys on.</summary>
    public string Source { get; set; } = "InvisibleFenceEstore";

    /// <summary>
    /// List of mailbox addresses to scan, separated by commas, semicolons or
    /// whitespace. See <see cref="MailboxList"/>.
    /// </summary>
    public string Mailboxes { get; set; } = "";

    /// <summary>Tenant CompanyId that orders are posted under.</summary>
    public int CompanyId { get; set; }

    /// <summary>OrderType to stamp on the primary order header.</summary>
    public int OrderTypeId { get; set; }

    /// <summary>
    /// Defaults to 1, where every other id in this payload starts at 0.
    /// </summary>
    public int AddressTypeId { get; set; } = 1;

    /// <summary>Initial fulfillment status id.</summary>
    public int FulfillmentStatusId { get; set; }

    /// <summary>TaxCode id stamped onto every imported order item.</summary>
    public int TaxCodeId { get; set; }

    /// <summary>
    /// Tenant-configurable PaymentMethodId stamped on every imported order.
    /// 0 = unset.
    /// </summary>
    public int PaymentMethodId { get; set; }

    /// <summary>
    /// Payment category for the newly-created corporate vendor. 0 = none.
    /// </summary>
    public int PaymentCategoryId { get; set; }

    /// <summary>
    /// EntityTags.Id value for the `customer` entity tag created alongside the
    /// corporate parent.
    /// </summary>
    public int CustomerEntityTagId { get; set; }

    /// <summary>
    /// Vendor classification (EntityTags.Id) stamped on the newly-created
    /// corporate parent. 0 = none.
    /// </summary>
    public int CorporateVendorId { get; set; }

    /// <summary>
    /// Behaviour when an SKU in the email's table has no matching product.
    /// </summary>
    public UnmatchedSkuBehavior UnmatchedSku { get; set; }

    /// <summary>ProductId for the Sales Tax placeholder.</summary>
    public int SalesTaxProductId { get; set; }

    /// <summary>ProductId for the Corporate Tax placeholder.</summary>
    public int CorporateTaxProductId { get; set; }

    /// <summary>ProductId for the Processing Fee placeholder.</summary>
    public int ProcessingFeeProductId { get; set; }

    /// <summary>ProductId for the Shipping placeholder.</summary>
    public int ShippingProductId { get; set; }

    /// <summary>ProductId for the Discount placeholder.</summary>
    public int DiscountProductId { get; set; }

    /// <summary>
    /// Alert email address that receives a notice whenever an order fails
    /// import validation. Empty string disables alerting.
    /// </summary>
    public string AlertEmail { get; set; } = "";

    /// <summary>Parse <see cref="Mailboxes"/> into a clean list. Trims, lowercases, drops entries without an '@' and duplicates.</summary>
    public IReadOnlyList<string> MailboxList()
        => SplitAddresses(Mailboxes);

    /// <summary>Parse <see cref="AlertEmail"/> into a clean list (single-element unless the operator separates with commas / spaces).</summary>
    public IReadOnlyList<string> AlertEmailList()
        => SplitAddresses(AlertEmail);

    private static IReadOnlyList<string> SplitAddresses(string value)
        => (value ?? "")
            .Split(new[] { ',', ';', ' ', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(a => a.Trim().ToLowerInvariant())
            .Where(a => a.Contains('@'))
            .Distinct()
            .ToList();
}
