namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// A unit a recurrence repeats by (days, weeks, months...).
/// </summary>
public class FrequencyTypeDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
