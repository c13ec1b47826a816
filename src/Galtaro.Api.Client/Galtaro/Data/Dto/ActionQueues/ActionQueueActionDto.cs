/*
 * Holds the display and behavior settings for one queue action; ActionQueueDto keeps these in its
 * Actions list.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueActionDto
{
    public string Label { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Description { get; set; } = null!;

    public string Icon { get; set; } = null!;

    public string Hotkey { get; set; } = null!;

    public int Order { get; set; }

    /// <summary>
    /// GroupName is the only nullable string here, so it may stay null when the JSON omits it.
    /// </summary>
    public string? GroupName { get; set; }

    public bool IsPrimary { get; set; }

    public bool IsDangerous { get; set; }

    public bool RequiresId { get; set; }

    public bool RunAsBatch { get; set; }
}
