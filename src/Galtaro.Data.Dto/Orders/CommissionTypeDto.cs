/*
 * Plain data holder pairing a commission type's integer Id with a name.
 */
namespace Galtaro.Data.Dto.Orders;

public class CommissionTypeDto : IHasIntId
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
