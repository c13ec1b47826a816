namespace Galtaro.Data.Dto.QuickBooksOnline {
    /// <summary>
    /// A QBO item that has been chosen for one of the company's products.
    /// </summary>
    public record QboItemMatchDto(
        int ProductCompanyId,
        string? QboItemId,
        string? QboItemName
    );
}
