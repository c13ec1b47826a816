/*
 * Defines one queue with its display settings and three child lists: columns, actions and
 * outcomes.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueDto
{
    public string Id { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Description { get; set; } = null!;

    public int SortOrder { get; set; }

    public string AccentColor { get; set; } = null!;

    public bool ShowInBadge { get; set; }

    /// <summary>
    /// The three lists start empty, so a body that omits one keeps a non-null list, while an
    /// explicit JSON null would replace it.
    /// </summary>
    public List<ActionQueueColumnDto> Columns { get; set; } = new();

    public List<ActionQueueActionDto> Actions { get; set; } = new();

    public List<ActionQueueOutcomeDto> Outcomes { get; set; } = [];
}
