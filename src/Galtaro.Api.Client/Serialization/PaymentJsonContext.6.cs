/*
 * Registers payment, refund, invoice-allocation and pay-now-link transfer types with the
 * System.Text.Json source generator. At build time the generator fills in the rest of this partial
 * context with serialization metadata for each listed type, so these types can be read and written
 * without runtime reflection. Callers pass this context, or one of its generated type-info
 * properties, to JsonSerializer calls.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Api.Client.Serialization;

// Every property of these types is named in camelCase on the wire, so a property named TotalAmount
// becomes "totalAmount". Each List and Dictionary needs its own entry because generated metadata
// exists only for the exact types listed. Serializing an unlisted type through this context fails
// at runtime. Integer dictionary keys are written as JSON property-name strings, so key 5 becomes
// "5".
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
