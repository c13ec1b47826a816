using System.Collections.Generic;

namespace Galtaro.Data.Dto.Pipelines;

public class PipelineTransitionDto
{
    public int Id { get; set; }
    public int? FromStageId { get; set; }
    public int ToStageId { get; set; }

    /// <summary>Display-only name for the picker's transition options; never the action key.</summary>
    public string? Name { get; set; }
    public PipelineTriggerTypeEnum TriggerType { get; set; }
    public Dictionary<string, string> TriggerConfig { get; set; } = new();
    /// <summary>
    /// Checked on a move. A forced board drag may override them, but required fields and stage
    /// actions still apply.
    /// </summary>
    public List<PipelineConditionDto> Conditions { get; set; } = new();
    public bool AllowManual { get; set; }
    /// <summary>
    /// Active by default, like pipelines.
    /// </summary>
    public bool IsActive { get; set; } = true;
    public int SortOrder { get; set; }

    /// <summary>
    /// Destination pipeline, joined for display/editing: the target stage must live
    /// on a different pipeline for this to be a transfer.
    /// </summary>
    public int ToPipelineId { get; set; }
    public string? ToStageName { get; set; }
    public string? ToPipelineName { get; set; }
}
