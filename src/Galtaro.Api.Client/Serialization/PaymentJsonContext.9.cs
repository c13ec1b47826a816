/*
 * Declares a System.Text.Json source-generated serializer context for the payment, refund,
 * invoice, fee-quote and pay-now-link DTOs, so these types are read and written with metadata
 * produced at compile time instead of runtime reflection. The class is partial and empty because
 * the source generator supplies its body. Callers hand this context, or one of its type-info
 * properties, to JsonSerializer; a type not listed in the attributes has no metadata here, so
 * serializing it through this context fails.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Api.Client.Serialization
{
    // Output is compact and property names are camel-cased, so a property named PaymentId is
    // written as paymentId. Each closed generic, such as List<PaymentAllocationDto>, needs its own
    // entry. The Dictionary<int, ...> types become JSON objects whose integer keys are written as
    // strings, e.g. {"5": 12.5}.
    [JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
    [JsonSerializable(typeof(PaymentProcessRequestDto))]
    [JsonSerializable(typeof(PaymentProcessResultDto))]
    [JsonSerializable(typeof(PaymentAllocationDto))]
    [JsonSerializable(typeof(List<PaymentAllocationDto>))]
    [JsonSerializable(typeof(IPaymentPayload))]
    [JsonSerializable(typeof(PaymentProcessCash))]
    [JsonSerializable(typeof(PaymentProcessCheck))]
    [JsonSerializable(typeof(PaymentProcessVoucher))]
    [JsonSerializable(typeof(PaymentProcessCreditCardManual))]
    [JsonSerializable(typeof(PaymentProcessCreditCardTerminal))]
    [JsonSerializable(typeof(PaymentProcessCreditCardOnFile))]
    [JsonSerializable(typeof(PaymentProcessCreditCardToken))]
    [JsonSerializable(typeof(PaymentProcessCreditCardKeyed))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.OrderPaymentDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Orders.OrderPaymentDto>))]
    [JsonSerializable(typeof(PayableInvoiceDto))]
    [JsonSerializable(typeof(List<PayableInvoiceDto>))]
    [JsonSerializable(typeof(MultiInvoicePaymentRequestDto))]
    [JsonSerializable(typeof(MultiInvoiceAllocationDto))]
    [JsonSerializable(typeof(List<MultiInvoiceAllocationDto>))]
    [JsonSerializable(typeof(MultiInvoicePaymentResultDto))]
    [JsonSerializable(typeof(CompanyPaymentResultDto))]
    [JsonSerializable(typeof(List<CompanyPaymentResultDto>))]
    [JsonSerializable(typeof(PaymentMethodDto))]
    [JsonSerializable(typeof(List<PaymentMethodDto>))]
    [JsonSerializable(typeof(VoidRefundResultDto))]
    [JsonSerializable(typeof(PaymentRefundableDto))]
    [JsonSerializable(typeof(PaymentRefundableOrderDto))]
    [JsonSerializable(typeof(List<PaymentRefundableOrderDto>))]
    [JsonSerializable(typeof(PaymentRefundRequestDto))]
    [JsonSerializable(typeof(PaymentRefundAllocationDto))]
    [JsonSerializable(typeof(List<PaymentRefundAllocationDto>))]
    [JsonSerializable(typeof(CreditCardFeeQuoteDto))]
    [JsonSerializable(typeof(CreditCardFeeQuoteRequestDto))]
    [JsonSerializable(typeof(CardPresentCredentialsDto))]
    [JsonSerializable(typeof(Dictionary<int, decimal>))]
    [JsonSerializable(typeof(Dictionary<int, string>))]
    [JsonSerializable(typeof(PayNowLinkResponseDto))]
    [JsonSerializable(typeof(SendPayNowLinkRequestDto))]
    [JsonSerializable(typeof(SendPayNowLinkResponseDto))]
    public partial class PaymentJsonContext : JsonSerializerContext { }
}
