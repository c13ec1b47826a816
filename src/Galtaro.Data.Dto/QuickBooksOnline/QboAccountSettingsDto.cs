/*
 * Immutable record pairing receivable, payable and optional card-fee account identifiers with
 * display names.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboAccountSettingsDto(
    string AccountsReceivableId,
    string AccountsReceivableName,
    string AccountsPayableId,
    string AccountsPayableName,
    string? CcFeeAccountId = null,
    string? CcFeeAccountName = null);
