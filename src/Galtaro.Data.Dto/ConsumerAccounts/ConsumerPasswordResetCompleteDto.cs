namespace Galtaro.Data.Dto.ConsumerAccounts;

/// <summary>
/// Completion of a consumer password reset.
/// </summary>
public class ConsumerPasswordResetCompleteDto
{
}
