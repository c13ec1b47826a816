namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// What a pipeline stage action does.
/// </summary>
public enum PipelineStageActionTypeEnum
{
    AssignOwner,
    StartEventPlan,
    Message,
    ReturnToQueue,
    SetTag,
    DraftOrder,
    RequestReview,
    ReportToLeadProvider,
    PinToCorkboard,
    // The action words' names for the kinds that the admin pane's settings and summary call by the names above.
    RunEventPlan = StartEventPlan,
    SendMessageTemplate = Message,
    Requeue = ReturnToQueue,
    CreateDraftOrder = DraftOrder,
    ReportToProvider = ReportToLeadProvider,
}
