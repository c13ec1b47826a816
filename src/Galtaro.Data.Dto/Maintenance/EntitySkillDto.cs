/*
 * A skill held with optional level and expiry, and the skill list for one entity. IsExpired is
 * stored here, not derived from ExpiresOn.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class EntitySkillDto
{
	public int SkillId { get; set; }
	public string? SkillName { get; set; }
	public int? Level { get; set; }
	public DateOnly? ExpiresOn { get; set; }
	public bool IsExpired { get; set; }
}

public class EntitySkillAssignmentDto
{
	public int EntityId { get; set; }
	public List<EntitySkillDto> Skills { get; set; } = [];
}
