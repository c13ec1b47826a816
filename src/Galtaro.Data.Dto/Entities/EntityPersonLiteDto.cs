/*
 * Minimal person shape holding just id, first and last name.
 */
namespace Galtaro.Data.Dto.Entities;

public class EntityPersonLiteDto
{
	public int Id { get; set; }
	public string FirstName { get; set; }
	public string LastName { get; set; }
}
