namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// Outcome of one e-mail send.
/// </summary>
public enum EmailSendOutcomeEnum
{
    Sent,
    Failed,
}
