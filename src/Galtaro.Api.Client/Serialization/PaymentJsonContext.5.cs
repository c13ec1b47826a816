using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// AOT-safe source-generated serializer context for every DTO that crosses
/// the client ↔ server boundary in the payments endpoints.
/// </summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
// ProcessResult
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
// ListForOrder
[JsonSerializable(typeof(Galtaro.Data.Dto.Orders.OrderPaymentDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Orders.OrderPaymentDto>))]
// ListPayableForCustomer
[JsonSerializable(typeof(PayableInvoiceDto))]
[JsonSerializable(typeof(List<PayableInvoiceDto>))]
// ApplyToMultipleInvoices
[JsonSerializable(typeof(MultiInvoicePaymentRequestDto))]
[JsonSerializable(typeof(MultiInvoiceAllocationDto))]
[JsonSerializable(typeof(List<MultiInvoiceAllocationDto>))]
[JsonSerializable(typeof(MultiInvoicePaymentResultDto))]
[JsonSerializable(typeof(CompanyPaymentResultDto))]
[JsonSerializable(typeof(List<CompanyPaymentResultDto>))]
// ListPaymentMethods
[JsonSerializable(typeof(PaymentMethodDto))]
[JsonSerializable(typeof(List<PaymentMethodDto>))]
// Void / Refund
[JsonSerializable(typeof(VoidRefundResultDto))]
[JsonSerializable(typeof(PaymentRefundableDto))]
[JsonSerializable(typeof(PaymentRefundableOrderDto))]
[JsonSerializable(typeof(List<PaymentRefundableOrderDto>))]
[JsonSerializable(typeof(PaymentRefundRequestDto))]
[JsonSerializable(typeof(PaymentRefundAllocationDto))]
[JsonSerializable(typeof(List<PaymentRefundAllocationDto>))]
// CC fee
[JsonSerializable(typeof(CreditCardFeeQuoteDto))]
[JsonSerializable(typeof(CreditCardFeeQuoteRequestDto))]
// Card-present credentials
[JsonSerializable(typeof(CardPresentCredentialsDto))]
[JsonSerializable(typeof(Dictionary<int, decimal>))]
[JsonSerializable(typeof(Dictionary<int, string>))]
// PayNow
[JsonSerializable(typeof(PayNowLinkResponseDto))]
[JsonSerializable(typeof(SendPayNowLinkRequestDto))]
[JsonSerializable(typeof(SendPayNowLinkResponseDto))]
public partial class PaymentJsonContext : JsonSerializerContext
{
}
