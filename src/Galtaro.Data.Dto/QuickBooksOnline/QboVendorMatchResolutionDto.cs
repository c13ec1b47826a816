/*
 * Maps one integer vendor id to a string QuickBooks vendor id.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboVendorMatchResolutionDto(
    int VendorId,
    string QboVendorId);
