/*
 * Immutable record for one order line in an invoice check, with two values derived from its fields
 * on every read.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline
{
    public record QboInvoicePreflightDetailDto(
        int OrderItemId,
        string PartNumber,
        string Sku,
        string Description,
        decimal Quantity,
        decimal Price,
        bool IsTaxable,
        string AccountingId,
        int ProductCompanyId)
    {
        /// <summary>
        /// A null or empty AccountingId both count as unlinked.
        /// </summary>
        public bool IsUnlinked => string.IsNullOrEmpty(AccountingId);
        /// <summary>
        /// Not rounded; for example, Quantity 2.5 at Price 4 gives 10.0.
        /// </summary>
        public decimal LineTotal => Quantity * Price;
    }
}
