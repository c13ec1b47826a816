namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// What a pipeline stage action does.
/// </summary>
public enum PipelineStageActionTypeEnum
{
    AssignOwner,
    SetTag,
    Message,
    SendMessageTemplate,
    RequestReview,
    PinToCorkboard,
    StartEventPlan,
    RunEventPlan,
    DraftOrder,
    CreateDraftOrder,
    ReturnToQueue,
    Requeue,
    ReportToLeadProvider,
    ReportToProvider,
}
