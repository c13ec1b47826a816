using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Api.Client.Areas.Payment; 

/// <summary>
/// Payment endpoints under the tenant-scoped "payment" segment; the result types are declared
/// non-nullable, though the shared helpers may still yield null.
/// </summary>
public class PaymentArea : GaltaroTenantAreaBase
{
    public PaymentArea(IAuthenticatedWebClient client) : base(client, "payment")
    {
    }

    public async Task<PaymentProcessResultDto> PostPaymentAsync(PaymentProcessRequestDto paymentProcessRequest) 
        => await PostAsync<PaymentProcessResultDto>("post", paymentProcessRequest);

    /// <summary>Open customer invoices for the payment receive screen. Unpaid
    /// invoices are returned even when no balance is due so the UI can show a
    /// paid icon. Re-prices CC rows via the entity's company.</summary>
    public async Task<List<PayableInvoiceDto>> GetPayableInvoicesAsync(int entityId, bool includeRelated = false)
        => await GetAsync<List<PayableInvoiceDto>>("payable-invoices",
            new Dictionary<string, object> { ["entityId"] = entityId, ["includeRelated"] = includeRelated });

    /// <summary>Every credit-card company's effective processing-fee rate
    /// (percent, a decimal like 2.9m) keyed by company ID: customer override
    /// → company default → null (omitted). Drives the UI-side CC fee
    /// calculation before the quoted/voucher values are fetched.</summary>
    public async Task<Dictionary<int, decimal>> GetCreditCardFeeRatesAsync(int entityId, bool includeRelated = false)
        => await GetAsync<Dictionary<int, decimal>>("cc-fees",
            new Dictionary<string, object> { ["entityId"] = entityId, ["includeRelated"] = includeRelated });

    /// <summary>One Philly-style check/CSE/card/CC payment applied across
    /// multiple invoices; one PAYMENT journal per invoice.</summary>
    public async Task<MultiInvoicePaymentResultDto> PostMultiInvoiceAsync(MultiInvoicePaymentRequestDto request)
        => await PostAsync<MultiInvoicePaymentResultDto>("post-multi", request);

    /// <summary>Pay-now landing page resolution. Pass an orderId to preselect;
    /// otherwise the result carries open orders for the customer picker. Null
    /// company/provider/fee-rate when the entity's company can't take card
    /// payments — the placeholder page renders then.</summary>
    public async Task<PayNowLinkResponseDto> GetPayNowLinkAsync(int entityId, int? orderId = null)
        => await GetAsync<PayNowLinkResponseDto>("pay-now-link",
            new Dictionary<string, object?> { ["entityId"] = entityId, ["orderId"] = orderId });

    /// <summary>
    /// Amount is sent as a query value, so its text form depends on how the base class formats
    /// decimals.
    /// </summary>
    public async Task<CreditCardFeeQuoteDto> GetCreditCardFeeQuoteAsync(int companyId, decimal amount)
        => await GetAsync<CreditCardFeeQuoteDto>("cc-fee-quote",
            new Dictionary<string, object> { ["companyId"] = companyId, ["amount"] = amount });

    /// <summary>
    /// A card-specific quote needs a request body, so this one is sent as a POST.
    /// </summary>
    public async Task<CreditCardFeeQuoteDto> GetCardFeeQuoteAsync(CreditCardFeeQuoteRequestDto request)
        => await PostAsync<CreditCardFeeQuoteDto>("cc-fee-quote/card", request);

    /// <summary>
    /// Any failure, including a network or server error, yields null, so callers cannot tell "no
    /// credentials" apart from a failed call.
    /// </summary>
    public async Task<CardPresentCredentialsDto?> GetCardPresentCredentialsAsync(int companyId)
    {
        var query = new Dictionary<string, object> { ["companyId"] = companyId };
        try
        {
            return await GetAsync<CardPresentCredentialsDto>("card-present-credentials", query);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>Real payment-method list (method ID + human-readable name),
    /// invoices ordered. Source of truth for the "add a new payment method"
    /// page — matches CalviNex PaymentController.GetPaymentMethods. The name
    /// is the display text there too; there's no separate abbreviation, and
    /// "Other" is the server's sentinel for containing-"oth" names.</summary>
    public async Task<List<PaymentMethodDto>> GetPaymentMethodsAsync()
       => await GetAsync<List<PaymentMethodDto>>("getpaymentmethods");

    /// <summary>Payment categories the UI needs locally (currently just the
    /// overpayment category, Id 16) for the Post doc's credit-field and
    /// receivables-side logic. Server resolves the names; the UI never sees
    /// the raw QBO ID. Returns category Id → name.</summary>
    public async Task<Dictionary<int, string>> GetPaymentCategoriesAsync()
        => await GetAsync<Dictionary<int, string>>("getpaymentcategories");

    /// <summary>Void a payment: reverses the QBO JournalEntry (void, not
    /// delete), marks the POST Void in QBO, voids the local IIF record, and —
    /// for payments tied to a request letter — puts that back to Requested.
    /// A JournalEntry carries no payment method or online flags, so this is
    /// the only whole-payment reversal for a non-CC payment; a CC payment also
    /// needs RefundPaymentAsync (void has no card-refund component).</summary>
    public async Task<VoidRefundResultDto> VoidPaymentAsync(int paymentId)
        => await PostAsync<VoidRefundResultDto>($"{paymentId}/void", null!);

    /// <summary>
    /// Fetch this before refunding, to learn how much of the payment can still be refunded.
    /// </summary>
    public async Task<PaymentRefundableDto> GetRefundableAsync(int paymentId)
        => await GetAsync<PaymentRefundableDto>($"{paymentId}/refundable");

    /// <summary>
    /// A null request sends no body, which leaves the refund amount to the server's default
    /// handling.
    /// </summary>
    public async Task<VoidRefundResultDto> RefundPaymentAsync(int paymentId, PaymentRefundRequestDto? request = null)
        => await PostAsync<VoidRefundResultDto>($"{paymentId}/refund", request!);
}
