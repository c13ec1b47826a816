/*
 * One order line, with its extended price computed from the other fields.
 */
namespace Galtaro.Data.Dto.ConsumerActions.Models;

public class OrderDetail
{
    public int OrderDetailId { get; set; }
    public string Sku { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string SerialNumber { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public decimal Price { get; set; }
    public decimal Discount { get; set; }
    /// <summary>
    /// Discount is a fraction, so 3 × 10.00 × (1 − 0.1) gives 27.00; the rounding uses Math.Round's
    /// default, which sends midpoints to the even digit.
    /// </summary>
    public decimal ExtendedPrice=> Math.Round(Quantity * Price * (1 - Discount), 2);
}
