namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// The outcome of a recurring processing run.
/// </summary>
public class RecurringProcessResultDto
{
    public List<RecurringProcessLineDto> Lines { get; set; } = new();
}
