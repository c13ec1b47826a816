/*
 * Immutable request pairing company and product-company ids with a chosen remedy and new name.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline
{
    public record QboResolveBundleLinkRequestDto(
        int CompanyId,
        int ProductCompanyId,
        QboBundleLinkRemedy Remedy,
        string NewName);
}
