/*
 * Admin row for a named event status group tied to a Ladsi id, with SortOrder defaulting to 0.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class EventStatusGroupAdminDto : IHasIntId
{
	public int Id { get; set; }

	public string Name { get; set; } = string.Empty;
	public string? Description { get; set; }
	public int LadsiId { get; set; }
	public string? LadsiName { get; set; }
	public int SortOrder { get; set; } = 0;
}
