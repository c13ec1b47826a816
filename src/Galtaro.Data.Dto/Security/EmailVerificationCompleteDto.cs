namespace Galtaro.Data.Dto.Security;

/// <summary>
/// Completion of an e-mail verification.
/// </summary>
public class EmailVerificationCompleteDto
{
}
