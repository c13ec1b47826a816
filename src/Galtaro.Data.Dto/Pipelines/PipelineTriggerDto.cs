using System.Collections.Generic;

namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// A platform's hand to the engine: "this happened." The engine resolves it against
/// the pipeline's triggers and traverses at most one stage. A raw platform event, a
/// data change, and a job match all look like this by the time they reach the engine.
/// </summary>
public class PipelineTriggerDto
{
    public PipelineTriggerTypeEnum Type { get; set; }

    /// <summary>Intent address the trigger matches on (e.g. "appointment-auto-complete").</summary>
    public string? Key { get; set; }

    /// <summary>Target one opportunity (typical for event triggers), or null to scope it another way.</summary>
    public int? OpportunityId { get; set; }

    /// <summary>The subject-agnostic seam: customer / pricing request / proposal.</summary>
    public PipelineSubjectEnum? Subject { get; set; }
    public int? SubjectId { get; set; }

    /// <summary>
    /// The pairing seam: a document provider stamping an external identifier onto its
    /// own row.
    /// </summary>
    public OpportunityLinkTypeEnum? LinkType { get; set; }
    /// <summary>
    /// SourceId pairs with LinkType as in OpportunityLinkDto: an order id or an email queue id.
    /// </summary>
    public int? SourceId { get; set; }
    public string? Provider { get; set; }
    public string? ExternalId { get; set; }

    /// <summary>Object-centric scoping: find an open opportunity on this entity.</summary>
    public int? EntityId { get; set; }

    public string? Note { get; set; }

    /// <summary>
    /// Defaults to empty, so a trigger with no extra data need not send it.
    /// </summary>
    public Dictionary<string, string> Data { get; set; } = new();
}
