/*
 * Types for a Celero webhook event and for invoice data. EventBody and its nested Card and
 * Features objects map Celero's snake_case keys to PascalCase properties through JsonPropertyName.
 * Case-insensitive matching alone cannot make that match, because of the underscores. Almost every
 * webhook scalar is typed as string, so CeleroWebhookJson.Options can accept the value whether it
 * arrives quoted or as a bare number. Turning amounts into numbers is left to the caller.
 * InvoiceDto has no attributes and binds by its own property names.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Celero;

/// <summary>
/// Amounts here are decimal, unlike the text amounts on EventBody, so a value taken from a webhook
/// must be parsed before it is stored here.
/// </summary>
public class InvoiceDto
{
    public int CompanyId { get; set; }
    public decimal Amount { get; set; }
    public int OrderId { get; set; }
    public string Email { get; set; } = string.Empty;
    public string OrderDescription { get; set; } = string.Empty;
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
    public int CustomerId { get; set; }
    public decimal TaxAmount { get; set; } = 0;
    public string CeleroInvoiceId { get; set; } = string.Empty;
    /// <summary>
    /// Starts as an empty list, so callers can add lines without a null check.
    /// </summary>
    public List<InvoiceItemDto> Items { get; set; } = new List<InvoiceItemDto>();
}

/// <summary>
/// Every card attribute is text, including the balances. Under the tolerant converter, a bare
/// card_balance of 12.5 is read as "12.5" instead of rejecting the event.
/// </summary>
public class Card
{
    [JsonPropertyName("cc_number")]
    public string CcNumber { get; set; } = string.Empty;
    [JsonPropertyName("cc_exp")]
    public string CcExp { get; set; } = string.Empty;
    [JsonPropertyName("cavv")]
    public string Cavv { get; set; } = string.Empty;
    [JsonPropertyName("cavv_result")]
    public string CavvResult { get; set; } = string.Empty;
    [JsonPropertyName("xid")]
    public string Xid { get; set; } = string.Empty;
    [JsonPropertyName("eci")]
    public string Eci { get; set; } = string.Empty;
    [JsonPropertyName("avs_response")]
    public string AvsResponse { get; set; } = string.Empty;
    [JsonPropertyName("csc_response")]
    public string CscResponse { get; set; } = string.Empty;
    [JsonPropertyName("cardholder_auth")]
    public string CardholderAuth { get; set; } = string.Empty;
    [JsonPropertyName("cc_start_date")]
    public string CcStartDate { get; set; } = string.Empty;
    [JsonPropertyName("cc_issue_number")]
    public string CcIssueNumber { get; set; } = string.Empty;
    [JsonPropertyName("card_balance")]
    public string CardBalance { get; set; } = string.Empty;
    [JsonPropertyName("card_available_balance")]
    public string CardAvailableBalance { get; set; } = string.Empty;
    [JsonPropertyName("entry_mode")]
    public string EntryMode { get; set; } = string.Empty;
    [JsonPropertyName("cc_bin")]
    public string CcBin { get; set; } = string.Empty;
    [JsonPropertyName("cc_type")]
    public string CcType { get; set; } = string.Empty;
}

/// <summary>
/// Nested sections start as new instances, so a webhook that leaves out card or an address still
/// yields a non-null object with empty fields. When read with CeleroWebhookJson.Options, a JSON
/// null on a string property becomes an empty string, and a missing property keeps its empty
/// default.
/// </summary>
public class EventBody
{
    [JsonPropertyName("merchant")]
    public Merchant Merchant { get; set; } = new();
    [JsonPropertyName("features")]
    public Features Features { get; set; } = new();
    [JsonPropertyName("transaction_id")]
    public string TransactionId { get; set; } = string.Empty;
    [JsonPropertyName("transaction_type")]
    public string TransactionType { get; set; } = string.Empty;
    [JsonPropertyName("condition")]
    public string Condition { get; set; } = string.Empty;
    [JsonPropertyName("processor_id")]
    public string ProcessorId { get; set; } = string.Empty;
    [JsonPropertyName("ponumber")]
    public string Ponumber { get; set; } = string.Empty;
    [JsonPropertyName("order_description")]
    public string OrderDescription { get; set; } = string.Empty;
    [JsonPropertyName("order_id")]
    public string OrderId { get; set; } = string.Empty;
    [JsonPropertyName("customerid")]
    public string Customerid { get; set; } = string.Empty;
    [JsonPropertyName("customertaxid")]
    public string Customertaxid { get; set; } = string.Empty;
    [JsonPropertyName("website")]
    public string Website { get; set; } = string.Empty;
    [JsonPropertyName("shipping")]
    public string Shipping { get; set; } = string.Empty;
    [JsonPropertyName("currency")]
    public string Currency { get; set; } = string.Empty;
    /// <summary>
    /// Tax, surcharge, cash discount and tip are handled the same way as requested_amount below.
    /// </summary>
    [JsonPropertyName("tax")]
    public string Tax { get; set; } = string.Empty;
    [JsonPropertyName("surcharge")]
    public string Surcharge { get; set; } = string.Empty;
    [JsonPropertyName("cash_discount")]
    public string CashDiscount { get; set; } = string.Empty;
    [JsonPropertyName("tip")]
    public string Tip { get; set; } = string.Empty;
    /// <summary>
    /// Celero sends this either as "104.35" or as 30.91. Both become plain text, "104.35" and
    /// "30.91", copied from the raw token.
    /// </summary>
    [JsonPropertyName("requested_amount")]
    public string RequestedAmount { get; set; } = string.Empty;
    [JsonPropertyName("shipping_carrier")]
    public string ShippingCarrier { get; set; } = string.Empty;
    [JsonPropertyName("tracking_number")]
    public string TrackingNumber { get; set; } = string.Empty;
    [JsonPropertyName("shipping_date")]
    public string ShippingDate { get; set; } = string.Empty;
    [JsonPropertyName("partial_payment_id")]
    public string PartialPaymentId { get; set; } = string.Empty;
    [JsonPropertyName("partial_payment_balance")]
    public string PartialPaymentBalance { get; set; } = string.Empty;
    [JsonPropertyName("platform_id")]
    public string PlatformId { get; set; } = string.Empty;
    [JsonPropertyName("authorization_code")]
    public string AuthorizationCode { get; set; } = string.Empty;
    [JsonPropertyName("social_security_number")]
    public string SocialSecurityNumber { get; set; } = string.Empty;
    [JsonPropertyName("drivers_license_number")]
    public string DriversLicenseNumber { get; set; } = string.Empty;
    [JsonPropertyName("drivers_license_state")]
    public string DriversLicenseState { get; set; } = string.Empty;
    [JsonPropertyName("drivers_license_dob")]
    public string DriversLicenseDob { get; set; } = string.Empty;
    [JsonPropertyName("billing_address")]
    public BillingAddress BillingAddress { get; set; } = new();
    [JsonPropertyName("shipping_address")]
    public ShippingAddress ShippingAddress { get; set; } = new();
    [JsonPropertyName("card")]
    public Card Card { get; set; } = new();
    [JsonPropertyName("action")]
    public Action Action { get; set; } = new();
}

/// <summary>
/// Only the test-mode flag is mapped. Because it is a bool, the string converter does not apply, so
/// a quoted "true" would make deserialization throw.
/// </summary>
public class Features
{
    [JsonPropertyName("is_test_mode")]
    public bool IsTestMode { get; set; }
}
