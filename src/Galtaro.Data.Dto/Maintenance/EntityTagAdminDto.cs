/*
 * Admin view of an entity tag, with its type and group ids plus their optional display names.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class EntityTagAdminDto : IHasIntId
{
	public int Id { get; set; }
	public int EntityTypeId { get; set; }
	public string? EntityTypeName { get; set; }
	public int EntityTagGroupId { get; set; }
	public string? EntityTagGroupName { get; set; }
	public string Name { get; set; } = string.Empty;

	/// <summary>
	/// Colors are stored as integers and stay null unless set.
	/// </summary>
	public int? BackgroundColor { get; set; } = null;
	public int? BorderColor { get; set; } = null;
	public int? TextColor { get; set; } = null;
}
