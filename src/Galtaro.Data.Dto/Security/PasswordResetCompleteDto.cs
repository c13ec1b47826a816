namespace Galtaro.Data.Dto.Security;

/// <summary>
/// Completion of a password reset.
/// </summary>
public class PasswordResetCompleteDto
{
}
