/*
 * Request record carrying a company's account identifiers; the card-fee account defaults to null
 * if omitted.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSaveAccountSettingsRequestDto(
    int CompanyId,
    string AccountsReceivableId,
    string AccountsPayableId,
    string? CcFeeAccountId = null);
