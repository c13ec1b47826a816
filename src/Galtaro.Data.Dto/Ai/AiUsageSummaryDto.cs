using System.Linq;

using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// Where an organization stands against its AI allowance for a month.
/// </summary>
public class AiUsageSummaryDto
{
	/// <summary>
	/// The month these figures cover, as *YYYY-MM*.
	/// </summary>
	public string Period { get; set; } = string.Empty;


	/// <summary>
	/// True when the assistant may run at all.
	/// </summary>
	public bool IsEnabled { get; set; }


	/// <summary>
	/// The plan's name, for labelling. Null where <see cref="IsEnabled"/> is false, since there is no
	/// plan to name.
	/// </summary>
	public string? PlanName { get; set; }


	/// <summary>
	/// Credits granted for the month by the plan — or by an override, which is resolved before this is
	/// built. Nullable because an organization with no credit grant has no included amount to report.
	/// </summary>
	public int? IncludedCredits { get; set; }


	/// <summary>
	/// Prepaid credits added to the month's allowance by top-ups.
	/// </summary>
	public int CreditsBought { get; set; }


	/// <summary>
	/// What the month's calls read as, in the credits the organization was actually charged.
	/// </summary>
	public int CreditsUsed { get; set; }


	/// <summary>
	/// What is left of the month's allowance, and the basis on which usage is cut off.
	/// </summary>
	public int? CreditsRemaining { get; set; }


	/// <summary>
	/// How much of the credits the organization *has* — the included amount plus what it bought — has
	/// been used. Null where <see cref="IncludedCredits"/> is.
	/// </summary>
	public int? PercentUsed { get; set; }


	/// <summary>
	/// The month's usage, by feature, busiest first.
	/// </summary>
	public List<AiFeatureUsageDto> Features { get; set; } = new();


	/// <summary>
	/// Top-ups, newest first. Negative credits are Stripe refunds withdrawn from the remainder.
	/// </summary>
	public List<AiCreditPurchaseDto> Purchases { get; set; } = new();


	/// <summary>
	/// True when the organization's usage is on hold until more credits are added.
	/// </summary>
	public bool IsHeld { get; set; }


	/// <summary>
	/// The prepaid credits still on the account.
	/// </summary>
	public int? TopUpCredits { get; set; }
}
