namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// Send priority of an e-mail.
/// </summary>
public enum EmailPriorityEnum
{
    Transactional,
    Marketing,
}
