namespace Galtaro.Data.Dto.ConsumerAccounts;

/// <summary>
/// The outcome of a consumer sign-in.
/// </summary>
public class ConsumerLoginResultDto
{
}
