using System.Collections.Generic;

namespace Galtaro.Data.Dto.Pipelines;

public class OpportunityDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public int EntityId { get; set; }
    /// <summary>
    /// Defaults to Customer, so a row built without a subject reads as a customer opportunity.
    /// </summary>
    public PipelineSubjectEnum Subject { get; set; } = PipelineSubjectEnum.Customer;
    public int PipelineId { get; set; }
    public int PipelineStageId { get; set; }
    /// <summary>
    /// Nullable so that an unknown value is distinct from zero; Probability below is nullable the
    /// same way.
    /// </summary>
    public decimal? Value { get; set; }
    public int? OwnerUserId { get; set; }
    public string? Source { get; set; }
    public DateOnly? ExpectedCloseDate { get; set; }
    public string? Notes { get; set; }

    // Joined for display.
    public string? EntityName { get; set; }
    public string? PipelineName { get; set; }
    public string? StageName { get; set; }
    public PipelineStageKindEnum StageKind { get; set; }
    public int StageColor { get; set; }
    public decimal? Probability { get; set; }
    public string? OwnerName { get; set; }
    public DateTime StageEnteredTime { get; set; }
    public DateTime? ClosedTime { get; set; }
    public DateTime? PausedUntil { get; set; }
    public string? PauseNote { get; set; }
    public DateTime CreateTime { get; set; }

    // The seam, resolved — null on the generic object-level path.
    public int? SubjectId { get; set; }
    public DateTime? SubjectTime { get; set; }

    /// <summary>
    /// Defaults to empty; holds one entry per provider and external id pair.
    /// </summary>
    public List<OpportunityExternalLinkDto> ExternalLinks { get; set; } = new();
}

/// <summary>
/// In-process change signal raised by <c>OpportunityService</c> after every
/// committed write. Subscribe via <c>OpportunityService.Changed</c> for
/// instant reaction in the same process; observers needing payload (e.g. which
/// pipeline a deleted row belonged to) use this signal.
/// </summary>
public class OpportunityChangedPayload
{
    public int OpportunityId { get; set; }
    public int EntityId { get; set; }
    public int PipelineId { get; set; }
    /// <summary>
    /// FromPipelineId is nullable, while PipelineId is always present.
    /// </summary>
    public int? FromPipelineId { get; set; }
}
