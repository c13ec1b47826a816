namespace Galtaro.Data.Dto.NorsaTra;

// One unposted payment, shipped to the add-deposit selection screen.
public class UndepositedPaymentDto
{
    public int PaymentId { get; set; }
    public string PaymentName { get; set; } = string.Empty;
    public DateOnly PaymentDate { get; set; }
    public decimal Amount { get; set; }
    public string CustomerName { get; set; } = string.Empty;
    /// <summary>
    /// Both links are nullable, so a payment may lack an order, an entity or both.
    /// </summary>
    public int? OrderId { get; set; }
    public int? EntityId { get; set; }
}
