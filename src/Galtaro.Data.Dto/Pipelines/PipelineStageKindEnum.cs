namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// The kind of a pipeline stage.
/// </summary>
public enum PipelineStageKindEnum
{
    Open,
    Match,
    OnHold,
    Won,
    Lost,
    Cancelled,
}
