/*
 * Admin view of a schedule group: its postal codes, each with one flag per weekday, and its
 * members as lookup entries.
 */
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.Maintenance;

public class ScheduleGroupAdminDto : IHasIntId
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
	/// <summary>
	/// Both counts are plain fields, not computed from the lists below, which may be left empty
	/// while the counts are set.
	/// </summary>
	public int PostalCodeCount { get; set; }
	public int MemberCount { get; set; }

	public List<ScheduleGroupPostalCodeDto> PostalCodes { get; set; } = [];
	public List<NamedLookupDto> Members { get; set; } = [];
}

public class ScheduleGroupPostalCodeDto
{
	public string PostalCode { get; set; } = string.Empty;
	public bool Sunday { get; set; }
	public bool Monday { get; set; }
	public bool Tuesday { get; set; }
	public bool Wednesday { get; set; }
	public bool Thursday { get; set; }
	public bool Friday { get; set; }
	public bool Saturday { get; set; }
}
