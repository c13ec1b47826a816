/*
 * Admin view of an event item. Its item type, entity filter and event type ids each come with an
 * optional display name, alongside an optional message with two flags and the related plans as
 * lookup entries.
 */
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.Maintenance;

public class EventItemAdminDto : IHasIntId
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
	public string? Description { get; set; }
	public string? Symbol { get; set; }
	public int EventItemTypeId { get; set; }
	public string? EventItemTypeName { get; set; }
	public int EntityFilterId { get; set; }
	public string? EntityFilterName { get; set; }
	public int EventTypeId { get; set; }
	public string? EventTypeName { get; set; }
	public string? MessageText { get; set; }
	public bool MessageIsRich { get; set; }
	public bool ReplaceMessage { get; set; }
	public List<NamedLookupDto> Plans { get; set; } = [];
}
