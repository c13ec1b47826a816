namespace Galtaro.Data.Dto.ActionQueues;

/// <summary>
/// The body sent when an item in an action queue changes — which queue, which item, what happened
/// to it, and for which user.
/// </summary>
public sealed record ActionQueueChangedPayload(int QueueId, int SourceId, ActionQueueEffectEnum Effect, int UserId);
