/*
 * Plain data holder pairing an order category's integer Id with a name.
 */
namespace Galtaro.Data.Dto.Orders;

public class OrderCategoryDto : IHasIntId
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
