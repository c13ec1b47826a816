/*
 * Mutable row linking an EntityId to its FileAs text and a CreateTime timestamp.
 */
namespace Galtaro.Data.Dto.Entities;

public class EntityViewHistoryDto {
	public int Id { get; set; }
	public int EntityId { get; set; }
	public string FileAs { get; set; } = string.Empty;
	public DateTime CreateTime { get; set; }
}
