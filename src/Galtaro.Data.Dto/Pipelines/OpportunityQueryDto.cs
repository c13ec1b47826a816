namespace Galtaro.Data.Dto.Pipelines;

public class OpportunityQueryDto
{
    public int? PipelineId { get; set; }
    public int? EntityId { get; set; }
    public int? OwnerUserId { get; set; }
    /// <summary>
    /// False by default, so closed opportunities are returned too.
    /// </summary>
    public bool OpenOnly { get; set; }

    /// <summary>
    /// Restricts the result to one pipeline subject. Null keeps every caller's
    /// unfiltered answer.
    /// </summary>
    public PipelineSubjectEnum? Subject { get; set; }
}
