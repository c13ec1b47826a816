namespace Galtaro.Data.Dto.QuickBooksOnline {
    /// <summary>
    /// Optional account names to save on a per-company QuickBooks item.
    /// </summary>
    public record QboSaveItemAccountsRequestDto(
        int CompanyId,
        int ProductCompanyId,
        string? IncomeAccountName = null,
        string? CogsAccountName = null,
        string? AssetAccountName = null
    );
}
