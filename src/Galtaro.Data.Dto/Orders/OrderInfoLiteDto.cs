/*
 * A compact order summary with its date, total, remaining balance and the linked entity id.
 */
namespace Galtaro.Data.Dto.Orders;

public class OrderInfoLiteDto
{
    public int Id { get; set; }

    public DateOnly OrderDate { get; set; }

    public decimal OrderTotal { get; set; }

    public decimal Balance { get; set; }

    public int EntityId { get; set; }
}
