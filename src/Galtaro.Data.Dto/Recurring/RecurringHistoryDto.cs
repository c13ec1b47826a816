/*
 * One recurring history entry pairs a scheduled date with the actual date and a status message.
 */
using System;

namespace Galtaro.Data.Dto.Recurring;

public class RecurringHistoryDto
{
    public int Id { get; set; }
    public DateOnly ScheduledDate { get; set; }
    public DateOnly ActualDate { get; set; }
    public string StatusMessage { get; set; } = string.Empty;
}
