/*
 * Admin view of a postal code, held in Name, with its state, territory, company and last refresh
 * time, plus its city and county locations.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class PostalCodeAdminDto : IHasIntId
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;

	public string? State { get; set; }
	public string? Territory { get; set; }
	public int CompanyId { get; set; }
	public string? CompanyName { get; set; }
	public DateTime? LastRefresh { get; set; }

	public List<PostalCodeLocationAdminDto> Locations { get; set; } = [];
}
