namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// The sending stream of an e-mail channel.
/// </summary>
public enum EmailStreamEnum
{
    Transactional,
    Marketing,
    MessageStream,
    Galtaro,
}
