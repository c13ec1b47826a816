namespace Galtaro.Data.Dto.ConsumerAccounts;

/// <summary>
/// Known details to prefill a consumer account form.
/// </summary>
public class ConsumerAccountPrefillDto
{
}
