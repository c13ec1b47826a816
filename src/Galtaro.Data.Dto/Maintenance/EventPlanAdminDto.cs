/*
 * An event plan with its items. Each item points to an event item and carries a day offset from
 * the start and a sort order.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class EventPlanAdminDto : IHasIntId
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
	public string Description { get; set; } = string.Empty;
	public int EventPlanTypeId { get; set; }
	public string? EventPlanTypeName { get; set; }
	public int EntityFilterId { get; set; }
	public string? EntityFilterName { get; set; }
	/// <summary>
	/// ItemCount is a stored field, not computed from Items, so it can hold a value while Items
	/// stays empty.
	/// </summary>
	public int ItemCount { get; set; }

	public List<EventPlanItemAdminDto> Items { get; set; } = [];
}

public class EventPlanItemAdminDto
{
	public int Id { get; set; }
	public int EventItemId { get; set; }
	public string? EventItemName { get; set; }
	public int DaysFromStart { get; set; }
	public int SortOrder { get; set; }
}
