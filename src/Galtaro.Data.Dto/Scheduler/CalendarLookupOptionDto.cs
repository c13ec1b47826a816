/*
 * An id and display name pair used in calendar lookup lists.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class CalendarLookupOptionDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
