/*
 * Lightweight entity summary carrying id, names, price plan, inactive flag and optional match
 * lists.
 */
namespace Galtaro.Data.Dto.Entities;

public class EntityLiteDto
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
	public int? PricePlanId { get; set; }
	public string FileAs { get; set; } = string.Empty;
	public bool IsInactive { get; set; }
	public string[]? Matches { get; set; }
	public string[]? NameMatches { get; set; }
}
