/*
 * One city and county under a postal code, tied to a tax code.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class PostalCodeLocationAdminDto : IHasIntId
{
	public int Id { get; set; }
	public int PostalCodeId { get; set; }
	public string? City { get; set; }
	public string? County { get; set; }
	public int TaxCodeId { get; set; }
	public string? TaxCodeName { get; set; }
}
