namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Raw shape returned by Velrerix.GetInvoice — server-authored only because the
/// proc fuses four content branches (Sales Order / Return Order / Estimate /
/// legacy Invoice) with nested list generation that has no reasonable
/// client-side replacement.
///
/// The Invoice class on web re-keys these collections back to PascalCase +
/// Order* naming to match the entity model: OrderInformation ↔ Order,
/// OrderItems ↔ OrderItems, Payments ↔ Payments.
/// </summary>
public class InvoiceDto
{
    /// <summary>Master row.</summary>
    public OrderInformationDto OrderInformation { get; set; } = new();

    /// <summary>
    /// Both lists default to empty, so a branch without items or payments still serializes as an
    /// empty array.
    /// </summary>
    public List<OrderItemDto> OrderItems { get; set; } = new();
    public List<OrderPaymentDto> Payments { get; set; } = new();
}
