namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// One order line of a recurring setup.
/// </summary>
public class RecurringOrderLineDto
{
    public string Description { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public decimal Price { get; set; }
    public decimal Discount { get; set; }
    public decimal Extended { get; set; }
}
