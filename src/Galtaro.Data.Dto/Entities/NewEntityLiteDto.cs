/*
 * Holds a CompanyId, an optional CompanyName, an EntityTagId and a Persons list. Persons starts as
 * null and must be assigned before use.
 */
namespace Galtaro.Data.Dto.Entities;

public class NewEntityLiteDto {
	public int CompanyId { get; set; }
	public string? CompanyName { get; set; }
	public int EntityTagId { get; set; }
	public List<EntityPersonLiteDto> Persons { get; set; } = null!;
}
