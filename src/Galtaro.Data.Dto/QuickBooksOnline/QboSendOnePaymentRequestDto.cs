/*
 * Request record pairing a company id with a single payment id.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSendOnePaymentRequestDto(int CompanyId, int PaymentId);
