namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// Which kind of sender address an e-mail goes out from.
/// </summary>
public enum EmailFromEnum
{
}
