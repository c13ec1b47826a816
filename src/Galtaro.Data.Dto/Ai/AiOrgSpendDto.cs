namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// Spend grouped by gateway key; per-organization figures are kept in AiTenantSpendDto.
/// </summary>
public class AiOrgSpendDto
{
	/// <summary>
	/// The gateway key that made the calls, as the vault names it.
	/// </summary>
	public string KeyName { get; set; } = string.Empty;


	/// <summary>
	/// Calls made with the key.
	/// </summary>
	public int Calls { get; set; }


	/// <summary>
	/// What the provider charged for them.
	/// </summary>
	public decimal CostUsd { get; set; }
}
