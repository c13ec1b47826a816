/*
 * Four lookup-option lists for signup administration, each reusing the scheduler's calendar option
 * type and starting empty rather than null.
 */
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Data.Dto.ProspectSignup;

public class ProspectSignupAdminOptionsDto
{
	public List<CalendarLookupOptionDto> Tags { get; set; } = [];
	public List<CalendarLookupOptionDto> Companies { get; set; } = [];
	public List<CalendarLookupOptionDto> Promotions { get; set; } = [];
	public List<CalendarLookupOptionDto> EntityCustomFields { get; set; } = [];
}
