namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// One product company's preflight result, with its name/sku/type and where it already stands in QBO.
/// <para><see cref="NeedsCreate"/> means it still has to be created in QBO (as a non-inventory item when <see cref="WillCreateAsNonInventory"/>) and
/// <see cref="NeedsAccountConfig"/> means its mapped accounts still need to be confirmed.</para>
/// <para>Every account is a QBO account id/name pair.</para>
/// </summary>
public record QboPreflightItemDto(
    int ProductCompanyId,
    string Name,
    string? Sku,
    string? ProductType,
    string? AccountingId,
    string? IncomeAccountId,
    string? IncomeAccountName,
    string? CogsAccountId,
    string? CogsAccountName,
    string? AssetAccountId,
    string? AssetAccountName,
    bool NeedsCreate,
    bool NeedsAccountConfig,
    string? Description = null,
    bool WillCreateAsNonInventory = false,
    DateOnly? ProposedInventoryStartDate = null,
    int OrdersBlockedWithoutBackdate = 0);
