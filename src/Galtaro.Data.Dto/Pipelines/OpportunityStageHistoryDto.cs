namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// One opportunity timeline entry (<c>LIST_OPPORTUNITYHISTORY</c>), resolved for
/// display — stage and pipeline names are denormalized onto the row, and <see cref="UserName"/>
/// comes from a left join to the trigger's user (null for automation or a removed login).
/// </summary>
public class OpportunityStageHistoryDto
{
    public int Id { get; set; }
    /// <summary>
    /// Nullable, while ToStageId is always set.
    /// </summary>
    public int? FromStageId { get; set; }
    public string? FromStageName { get; set; }
    public string? FromPipelineName { get; set; }
    public int ToStageId { get; set; }
    public string? ToStageName { get; set; }
    public string? ToPipelineName { get; set; }
    /// <summary>
    /// A board drag or picker tap lands here as a manual trigger, as the move request records it.
    /// </summary>
    public PipelineTriggerTypeEnum TriggerType { get; set; }
    public string? TransitionName { get; set; }
    public string? Note { get; set; }
    public DateTime CreateTime { get; set; }
    public string? UserName { get; set; }
}
