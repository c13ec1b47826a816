/*
 * Reports whether one recurring event, by id, was removed, with a message.
 */
namespace Galtaro.Data.Dto.Recurring;

public class RemoveRecurringEventResultDto
{
    public int RecurringId { get; set; }
    public bool Removed { get; set; }
    public string Message { get; set; } = string.Empty;
}
