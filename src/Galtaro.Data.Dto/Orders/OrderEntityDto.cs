/*
 * Ties one entity to one order in a given order role, with optional entity details and the role's
 * name.
 */
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.Orders;

public class OrderEntityDto
{
    public int Id { get; set; }

    public int OrderId { get; set; }

    public int EntityId { get; set; }

    public int OrderRoleId { get; set; }

    public EntityLiteDto? Entity { get; set; }

    public string Role { get; set; } = string.Empty;
}
