/*
 * Request record pairing a company id with a single order id.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSendOneInvoiceRequestDto(int CompanyId, int OrderId);
