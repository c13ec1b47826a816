/*
 * Outcome made of a Result flag, an EntityId and an ErrorMessage that may be null.
 */
namespace Galtaro.Data.Dto.Entities;

public class NewUserResultDto {
	public bool Result { get; set; }
	public int EntityId { get; set; }
	public string? ErrorMessage { get; set; }
}
