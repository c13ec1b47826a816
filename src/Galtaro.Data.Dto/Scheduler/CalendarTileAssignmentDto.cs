/*
 * Holds tile keys in an array that starts empty.
 */
namespace Galtaro.Data.Dto.Scheduler;

public class CalendarTileAssignmentDto
{
    public string[] TileKeys { get; set; } = Array.Empty<string>();
}
