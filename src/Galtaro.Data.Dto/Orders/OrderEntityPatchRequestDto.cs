/*
 * Both fields are nullable, so a request can carry the role, the entity, or only one of them.
 */
namespace Galtaro.Data.Dto.Orders;

public class OrderEntityPatchRequestDto
{
    public int? OrderRoleId { get; set; }

    public int? EntityId { get; set; }
}
