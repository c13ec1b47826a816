/*
 * Links an event role to an order role by id, with optional names for each.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class EventRoleOrderRoleAdminDto : IHasIntId
{
	public int Id { get; set; }
	public int EventRoleId { get; set; }
	public string? EventRoleName { get; set; }
	public int OrderRoleId { get; set; }
	public string? OrderRoleName { get; set; }
}
