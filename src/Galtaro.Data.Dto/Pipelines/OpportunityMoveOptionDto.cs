using System.Collections.Generic;

namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// One place an opportunity can move now. Same-pipeline rows are ordinary moves;
/// cross-pipeline rows are transfers and say where they go.
/// </summary>
public class OpportunityMoveOptionDto
{
    /// <summary>
    /// The value passed as OpportunityMoveRequestDto.ToStageId to take this move. The lists below
    /// default to empty, so having no missing fields means an empty list, not null.
    /// </summary>
    public int ToStageId { get; set; }
    public string StageName { get; set; } = string.Empty;

    /// <summary>
    /// Null for a same-pipeline stage advance; populated when the move crosses pipelines.
    /// </summary>
    public string? PipelineName { get; set; }

    /// <summary>Display name of the transition this move traverses, when it has one.</summary>
    public string? TransitionName { get; set; }

    /// <summary>
    /// Required fields the moved row would still lack, decoded to display names —
    /// each one a precondition the renderer surfaces before Move can pass.
    /// </summary>
    public List<string> MissingFields { get; set; } = new();

    /// <summary>
    /// Cancel-reason codes the renderer may offer as extra choices for this move.
    /// </summary>
    public List<string> CancelReasons { get; set; } = new();

    /// <summary>
    /// The cancel provider the move reports with, when any.
    /// </summary>
    public string? CancelProvider { get; set; }

    /// <summary>
    /// True when the move goes back to an earlier stage of the pipeline.
    /// </summary>
    public bool BackwardsMove { get; set; }
}
