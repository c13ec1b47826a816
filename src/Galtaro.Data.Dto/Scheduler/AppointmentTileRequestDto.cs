namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// The appointments on screen and the tiles the signed-in user's calendar has
/// enabled.
/// </summary>
public class AppointmentTileRequestDto
{
    /// <summary>
    /// Both arrays start empty, so an absent property deserializes as empty.
    /// </summary>
    public int[] EventIds { get; set; } = Array.Empty<int>();

    public string[] EnabledKeys { get; set; } = Array.Empty<string>();
}
