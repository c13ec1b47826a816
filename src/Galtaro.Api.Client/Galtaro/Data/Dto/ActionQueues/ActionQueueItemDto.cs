/*
 * Describes one queue item: its ids, the query name and version it refers to, key values, timing,
 * facts, and three enum settings.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueItemDto
{
    public string Id { get; set; } = null!;

    public string QueueId { get; set; } = null!;

    public string RestApiQueryName { get; set; } = null!;

    public string RestApiVersion { get; set; } = null!;

    /// <summary>
    /// The camel-case policy renames properties, not dictionary keys, so entries keep their JSON
    /// names exactly.
    /// </summary>
    public Dictionary<string, string> Keys { get; set; } = new();

    public ActionQueueItemTypeEnum Type { get; set; }

    public int Severity { get; set; }

    /// <summary>
    /// System.Text.Json reads ISO 8601 text here, and the resulting Kind follows the offset in that
    /// text.
    /// </summary>
    public DateTime OccurredAt { get; set; }

    public DateTime ExpiresAt { get; set; }

    public List<ActionQueueFactDto> Facts { get; set; } = [];

    public ActionQueueDistributionModeEnum DistributionMode { get; set; }

    public ActionQueueEffectEnum Effect { get; set; }
}
