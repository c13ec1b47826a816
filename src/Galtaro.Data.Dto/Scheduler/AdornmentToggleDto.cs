namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// An adornment to turn on or off for events.
/// </summary>
public class AdornmentToggleDto
{
    public int TemplateId { get; set; }
    public int[] EventIds { get; set; }
}
