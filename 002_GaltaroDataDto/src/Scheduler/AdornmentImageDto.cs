namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// An image of an event adornment.
/// </summary>
public class AdornmentImageDto
{
}
