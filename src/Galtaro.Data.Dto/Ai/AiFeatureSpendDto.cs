namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// Spend for one feature across every organization, keyed by the same slug the organization-facing
/// usage rows carry, with its display name already filled.
/// </summary>
public class AiFeatureSpendDto
{
	/// <summary>
	/// The feature slug — the same value <see cref="AiFeatureUsageDto.Feature"/>
	/// carries in the organization-facing summary.
	/// </summary>
	public string Feature { get; set; } = string.Empty;


	/// <summary>
	/// The lane's name as the app shows it, filled here rather than asked of the consumer.
	/// </summary>
	public string Name { get; set; } = string.Empty;


	/// <summary>
	/// Calls made down the feature's path, across every organization.
	/// </summary>
	public int Calls { get; set; }


	/// <summary>
	/// What the provider charged for them.
	/// </summary>
	public decimal CostUsd { get; set; }
}
