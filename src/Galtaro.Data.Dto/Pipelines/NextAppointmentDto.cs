namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// The employee's next scheduled, not-yet-started appointment today (flow SHS
/// <c>sp_Pipeline_GetNextAppointment</c>). <see cref="StartDate"/> is the employee's
/// own wall-clock — the same clock the start list renders it on right beside this
/// card.
/// </summary>
public class NextAppointmentDto
{
    public int EventId { get; set; }
    public DateTime StartDate { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// ContactName and Address are optional; Name defaults to empty rather than null.
    /// </summary>
    public string? ContactName { get; set; }
    public string? Address { get; set; }
}
