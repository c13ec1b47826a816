/*
 * Carries one labeled fact of an item, with the same key, title and subtitle flags that columns
 * use.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueFactDto
{
    public string Label { get; set; } = null!;

    public string Name { get; set; } = null!;

    public bool IsKey { get; set; }

    public bool IsTitle { get; set; }

    public bool IsSubtitle { get; set; }
}
