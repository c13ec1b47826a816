namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// One organization's month of spend. Billed and margin figures are in dollars; credit figures are
/// whole credits. At 0.01 per credit, 250 credits used bill 2.50, and a provider cost of 3.00
/// leaves a margin of -0.50, meaning this organization's work cost more than it was billed.
/// </summary>
public class AiTenantSpendDto
{
	/// <summary>
	/// The organization the spend belongs to.
	/// </summary>
	public int TenantId { get; set; }


	/// <summary>
	/// That organization's name, shown alongside the id.
	/// </summary>
	public string TenantName { get; set; } = string.Empty;


	/// <summary>
	/// The organization's plan, where it has one.
	/// </summary>
	public string? PlanName { get; set; }


	/// <summary>
	/// Calls the organization made.
	/// </summary>
	public int Calls { get; set; }


	/// <summary>
	/// What the provider charged for them.
	/// </summary>
	public decimal CostUsd { get; set; }


	/// <summary>
	/// Credits drawn for what this organization ran in the month.
	/// </summary>
	public int CreditsUsed { get; set; }


	/// <summary>
	/// The credit grant the account was opened with, where its owner granted one.
	/// Null where no grant has been made.
	/// </summary>
	public int? IncludedCredits { get; set; }


	/// <summary>
	/// Prepaid top-ups for the month.
	/// </summary>
	public int CreditsBought { get; set; }


	/// <summary>
	/// <see cref="CreditsUsed"/> at the published credit price — what the organization is billed for
	/// the month.
	/// </summary>
	public decimal BilledUsd { get; set; }


	/// <summary>
	/// <see cref="BilledUsd"/> less what the provider charged for it.
	/// </summary>
	public decimal MarginUsd { get; set; }


	/// <summary>
	/// True when the organization's usage is on hold until more credits are added.
	/// </summary>
	public bool IsHeld { get; set; }
}
