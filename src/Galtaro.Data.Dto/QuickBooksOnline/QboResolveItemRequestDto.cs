/*
 * Immutable request record with two integer ids, three account id-and-name pairs, and an optional
 * backdating flag that defaults to false.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboResolveItemRequestDto(
    int ProductCompanyId,
    int CompanyId,
    string IncomeAccountId,
    string IncomeAccountName,
    string CogsAccountId,
    string CogsAccountName,
    string AssetAccountId,
    string AssetAccountName,
    bool BackdateInventoryStart = false);
