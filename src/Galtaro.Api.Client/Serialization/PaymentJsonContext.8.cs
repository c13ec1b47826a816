/*
 * Registers payment, order-payment, refund, fee-quote and pay-now link types with a
 * System.Text.Json source-generated serializer context. At compile time the generator fills in the
 * other half of this partial class with serialization metadata for every type listed below.
 * Passing this context, or one of its type-info properties, to JsonSerializer lets those types be
 * read and written without runtime reflection. A type that is not listed has no metadata here, so
 * any new DTO sent through this context must get its own JsonSerializable line, and so must each
 * list or dictionary shape it uses. Integer keys in the two dictionary types are written as JSON
 * property-name strings.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Orders;
namespace Galtaro.Api.Client.Serialization;

// Default mode generates both the type metadata and the faster direct-write serialization code.
// The camel-case policy changes only the first letter of each property name, so a property named
// TotalAmount is written as totalAmount. With indentation off, each payload is written as one
// compact line.
[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
// Payment request/response types and result envelope.
[JsonSerializable(typeof(PaymentProcessRequestDto))]
[JsonSerializable(typeof(PaymentProcessResultDto))]
[JsonSerializable(typeof(PaymentAllocationDto))]
[JsonSerializable(typeof(List<PaymentAllocationDto>))]
[JsonSerializable(typeof(IPaymentPayload))]
[JsonSerializable(typeof(PaymentProcessCash))]
[JsonSerializable(typeof(PaymentProcessCheck))]
[JsonSerializable(typeof(PaymentProcessVoucher))]
// Concrete card payload types.
[JsonSerializable(typeof(PaymentProcessCreditCardManual))]
[JsonSerializable(typeof(PaymentProcessCreditCardTerminal))]
[JsonSerializable(typeof(PaymentProcessCreditCardOnFile))]
[JsonSerializable(typeof(PaymentProcessCreditCardToken))]
[JsonSerializable(typeof(PaymentProcessCreditCardKeyed))]
// Order payment types.
[JsonSerializable(typeof(OrderPaymentDto))]
[JsonSerializable(typeof(List<OrderPaymentDto>))]
// Multi-invoice payment payloads.
[JsonSerializable(typeof(PayableInvoiceDto))]
[JsonSerializable(typeof(List<PayableInvoiceDto>))]
[JsonSerializable(typeof(MultiInvoicePaymentRequestDto))]
[JsonSerializable(typeof(MultiInvoiceAllocationDto))]
[JsonSerializable(typeof(List<MultiInvoiceAllocationDto>))]
[JsonSerializable(typeof(MultiInvoicePaymentResultDto))]
[JsonSerializable(typeof(CompanyPaymentResultDto))]
[JsonSerializable(typeof(List<CompanyPaymentResultDto>))]
// Payment void/refund payloads.
[JsonSerializable(typeof(PaymentMethodDto))]
[JsonSerializable(typeof(List<PaymentMethodDto>))]
[JsonSerializable(typeof(VoidRefundResultDto))]
[JsonSerializable(typeof(PaymentRefundableDto))]
[JsonSerializable(typeof(PaymentRefundableOrderDto))]
[JsonSerializable(typeof(List<PaymentRefundableOrderDto>))]
[JsonSerializable(typeof(PaymentRefundRequestDto))]
[JsonSerializable(typeof(PaymentRefundAllocationDto))]
[JsonSerializable(typeof(List<PaymentRefundAllocationDto>))]
// CC fee quote types.
[JsonSerializable(typeof(CreditCardFeeQuoteDto))]
[JsonSerializable(typeof(CreditCardFeeQuoteRequestDto))]
// Card-present credentials lookup.
[JsonSerializable(typeof(CardPresentCredentialsDto))]
[JsonSerializable(typeof(Dictionary<int, decimal>))]
[JsonSerializable(typeof(Dictionary<int, string>))]
// Pay-now payment-link payloads.
[JsonSerializable(typeof(PayNowLinkResponseDto))]
[JsonSerializable(typeof(SendPayNowLinkRequestDto))]
[JsonSerializable(typeof(SendPayNowLinkResponseDto))]
public partial class PaymentJsonContext : JsonSerializerContext
{
}
