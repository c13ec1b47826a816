/*
 * Provides compile-time System.Text.Json serialization metadata for the payment, refund, invoice
 * and pay-now-link DTOs, plus the lists and dictionaries built from them. The source generator
 * fills in this partial class at build time. Callers hand the context, or one of its generated
 * type-info properties, to JsonSerializer, which then reads and writes these payloads without
 * reflection-based discovery.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Api.Client.Serialization;

// The camel-case policy renames each property, so AmountDue is written as "amountDue". Dictionary
// keys are not renamed: Dictionary<int, decimal> writes its integer keys as JSON strings, for
// example {"5": 12.50}. A type missing from this list has no generated metadata here, so a new
// DTO, or a new top-level List or Dictionary form, needs its own attribute.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
[JsonSerializable(typeof(OrderPaymentDto))]
[JsonSerializable(typeof(List<OrderPaymentDto>))]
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
public partial class PaymentJsonContext : JsonSerializerContext
{
}
