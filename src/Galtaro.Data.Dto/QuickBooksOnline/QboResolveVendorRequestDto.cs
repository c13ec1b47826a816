/*
 * Request record holding only a vendor id and a company id.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboResolveVendorRequestDto(int VendorId, int CompanyId);
