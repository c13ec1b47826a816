/*
 * A skill definition; new ones start active with sort order 0.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class SkillDto : IHasIntId
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
	public string? Description { get; set; }
	public bool IsActive { get; set; } = true;
	public int SortOrder { get; set; } = 0;
}
