/*
 * Mutable holder of a user's int Id and an Email that starts empty.
 */
namespace Galtaro.Data.Dto.Entities;

public class EntityUserDto {
	public int Id { get; set; }
	public string Email { get; set; } = string.Empty;
}
