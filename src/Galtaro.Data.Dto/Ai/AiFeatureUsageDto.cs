namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// One feature's share of a month's usage.
/// </summary>
public class AiFeatureUsageDto
{
	/// <summary>
	/// The feature slug.
	/// </summary>
	public string Feature { get; set; } = string.Empty;


	/// <summary>
	/// The lane's name as the app shows it, carried here so the usage summary is readable without
	/// the catalogue.
	/// </summary>
	public string Name { get; set; } = string.Empty;


	/// <summary>
	/// Billed calls, including any that failed after the provider charged for them.
	/// </summary>
	public int Calls { get; set; }


	/// <summary>
	/// Credits used by the feature in the month.
	/// </summary>
	public int CreditsUsed { get; set; }
}
