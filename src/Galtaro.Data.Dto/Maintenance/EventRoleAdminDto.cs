/*
 * Admin row for an event role scoped by an entity filter, with ShowOnNewEvent starting false.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class EventRoleAdminDto : IHasIntId
{
	public int Id { get; set; }
	public int EntityFilterId { get; set; }
	public string? EntityFilterName { get; set; }

	public string Name { get; set; } = string.Empty;
	public bool AllowOrders { get; set; }
	public bool ShowOnNewEvent { get; set; } = false;
}
