/*
 * Describes one queue column by name and label, with flags marking it as key, title or subtitle.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueColumnDto
{
    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public bool IsKey { get; set; }

    public bool IsTitle { get; set; }

    public bool IsSubtitle { get; set; }
}
