/*
 * Holds one bill line with its part, quantity, cost and accounting link.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboBillPreflightDetailDto(
    int Id,
    string PartNumber,
    string? Sku,
    string? Description,
    decimal Quantity,
    decimal Cost,
    string? AccountingId,
    int ProductCompanyId)
{
    /// <summary>
    /// A null or an empty AccountingId both count as unlinked.
    /// </summary>
    public bool IsUnlinked => string.IsNullOrEmpty(AccountingId);
    /// <summary>
    /// Unrounded product, for example quantity 3 at cost 2.50 gives 7.50.
    /// </summary>
    public decimal LineTotal => Quantity * Cost;
}
