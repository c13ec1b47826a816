/*
 * Declares a System.Text.Json source-generated serializer context for payment request, result,
 * refund, fee-quote and pay-now-link DTOs. At build time the generator completes this partial
 * class with metadata for each listed type. Callers can then serialize and deserialize these types
 * without runtime reflection by passing this context, or one of its generated type-info
 * properties, to the serializer.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Payments.Enums;

namespace Galtaro.Api.Client.Serialization;

// CamelCase renames properties on write and matches them on read, so a property named
// PaymentMethod appears as paymentMethod. It does not change the Dictionary<int, ...> keys, which
// are written as numeric strings such as "12". Collection types are listed next to their element
// types so each can be a top-level payload with its own generated type info.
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
public partial class PaymentJsonContext : JsonSerializerContext;
