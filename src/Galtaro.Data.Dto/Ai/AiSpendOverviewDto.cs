using System.Linq;

using System.Collections.Generic;

namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// What one month of spend across every organization works out to, for whoever runs the stack.
/// The organization-facing summary deliberately carries no money; this is where it lives.
/// </summary>
public class AiSpendOverviewDto
{
	/// <summary>
	/// The month these figures cover, as *YYYY-MM*.
	/// </summary>
	public string Period { get; set; } = string.Empty;


	/// <summary>
	/// Spend, by the gateway keys that produced it, busiest first. The organization grouping is in
	/// <see cref="Tenants"/>.
	/// </summary>
	public List<AiOrgSpendDto> Orgs { get; set; } = new();


	/// <summary>
	/// Spend, by organization, busiest first.
	/// </summary>
	public List<AiTenantSpendDto> Tenants { get; set; } = new();


	/// <summary>
	/// Spend, by feature, across everyone.
	/// </summary>
	public List<AiFeatureSpendDto> Features { get; set; } = new();


	/// <summary>
	/// Total calls in the month, including the ones that failed.
	/// </summary>
	public int Calls { get; set; }


	/// <summary>
	/// Calls that failed — cut off mid-answer or answered with nothing. Paid for all the same and
	/// absent from every customer's usage.
	/// </summary>
	public int FailedCalls { get; set; }


	/// <summary>
	/// What the provider charged, across every organization.
	/// </summary>
	public decimal CostUsd { get; set; }


	/// <summary>
	/// What organizations are billed under their plans: the credits drawn for the month,
	/// valued at the published per-credit price.
	/// </summary>
	public decimal BilledUsd { get; set; }


	/// <summary>
	/// <see cref="BilledUsd"/> less what the provider charged for the same work. Where that is negative
	/// the plans are priced below their own cost — the number that says whether the plans are right.
	/// </summary>
	public decimal MarginUsd { get; set; }


	/// <summary>
	/// Each vault key the gateway is keeping, and whether it has been found exhausted lately. This is
	/// where a rotation is confirmed rather than where an outage surfaces.
	/// </summary>
	public List<AiKeyStatusDto> Keys { get; set; } = new();


	/// <summary>
	/// Organizations sending keys the gateway cannot read, which its usage log therefore does not see.
	/// </summary>
	public List<string> Unreadable { get; set; } = new();
}
