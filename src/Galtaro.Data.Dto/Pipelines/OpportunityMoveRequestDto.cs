namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// Board drag or picker tap: the engine validates conditions and required fields,
/// runs the target stage's actions inside one transaction, and records the move
/// as a manual trigger.
/// </summary>
public class OpportunityMoveRequestDto
{
    /// <summary>
    /// May name a stage on another pipeline; the move options list shows such stages as transfers.
    /// </summary>
    public int ToStageId { get; set; }
    public string? Note { get; set; }

    /// <summary>
    /// Board-drag overrode a transition condition. The engine records it as an
    /// override, never a silent board mutation, and still enforces required fields
    /// and stage actions.
    /// </summary>
    public bool Force { get; set; }

    /// <summary>
    /// Cancel-reason code chosen when the move reports as Lost against an opportunity
    /// that already has a successful external cancel — a reason the operator picked on
    /// this move wins over the one captured from the provider.
    /// </summary>
    public string? ProviderCancelReason { get; set; }
}
