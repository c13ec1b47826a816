namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// State of a bulk send job. Queued and Running are the states before it finishes.
/// </summary>
public enum BulkSendJobState
{
    Queued,
    Running,
    Completed,
    Failed,
    Faulted,
}
