namespace Galtaro.Data.Dto.Security;

/// <summary>
/// Sign-in through a consumer action link.
/// </summary>
public class LoginConsumerActionRequestDto
{
}
