namespace Galtaro.Data.Dto.ConsumerAccounts;

/// <summary>
/// A consumer account to create.
/// </summary>
public class ConsumerAccountCreateRequestDto
{
}
