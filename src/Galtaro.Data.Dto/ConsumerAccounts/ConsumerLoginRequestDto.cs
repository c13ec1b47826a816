namespace Galtaro.Data.Dto.ConsumerAccounts;

/// <summary>
/// A consumer sign-in.
/// </summary>
public class ConsumerLoginRequestDto
{
}
