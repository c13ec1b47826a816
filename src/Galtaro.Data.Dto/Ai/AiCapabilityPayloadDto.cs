using System.Linq;

using System;
using System.Text.Json;

namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// The non-credential payload of a <c>Capability.Ai</c> row — what the app reads through
/// <c>ICapabilityProvider</c> to decide how much AI an organization may use.
/// </summary>
/// <remarks>
/// Two organizations sit on the same plan and use different amounts against it, so the row records
/// what each one has been granted rather than repeating the plan's defaults. A nullable limit
/// therefore means *the plan's default*: a later change to a plan moves every row that left the
/// field alone and leaves the customised ones where someone put them.
/// </remarks>
public class AiCapabilityPayloadDto
{
	/// <summary>
	/// The plan the organization is on. What sizes its credits and which models it may use.
	/// </summary>
	public AiPlanLevelEnum PlanLevel { get; set; }


	/// <summary>
	/// Credits granted per month, replacing <see cref="AiPlan.IncludedCredits"/>. Null where the plan's
	/// figure is what this organization gets.
	/// </summary>
	public int? MonthlyCreditsOverride { get; set; }


	/// <summary>
	/// Most requests one user may send in a minute. Counted independently of credits, so a conversation
	/// cannot be run flat out inside one month's allowance.
	/// </summary>
	public int RequestsPerUserPerMinute { get; set; } = 10;


	/// <summary>
	/// Most requests the whole organization may send in a minute.
	/// </summary>
	public int RequestsPerTenantPerMinute { get; set; } = 60;


	/// <summary>
	/// Where automated notices about this organization's assistant go, besides their administrators.
	/// </summary>
	public string? AdminAlertEmail { get; set; }


	/// <summary>
	/// The entity this organization's usage is billed to, if one is set.
	/// </summary>
	public int? BillingEntityId { get; set; }


	/// <summary>
	/// What the organization's own key is allowed to do — comma-separated slugs from
	/// <see cref="AiFeatures"/>. Null or empty leaves every lane open.
	/// Naming a lane here is how a key can be used for some of the product and not all of it.
	/// </summary>
	public string? DisabledFeatures { get; set; }


	/// <summary>
	/// True when <paramref name="feature"/> is switched off by <see cref="DisabledFeatures"/>.
	/// </summary>
	/// <param name="feature">A slug from <see cref="AiFeatures"/>.</param>
	public bool IsFeatureDisabled(string feature) =>
		AiFeatures.Parse(DisabledFeatures).Contains(feature, StringComparer.OrdinalIgnoreCase);


	/// <summary>
	/// The credits an organization is entitled to in a month, whether by override or by plan.
	/// </summary>
	/// <returns>The credits entitled to in a month, or <c>null</c> when the plan isn't recognised.</returns>
	public int? ResolveIncludedCredits() => MonthlyCreditsOverride > 0
		? MonthlyCreditsOverride
		: AiPlans.For(PlanLevel)?.IncludedCredits;


	/// <summary>
	/// The plan's row, for the name and prices the app shows.
	/// </summary>
	/// <returns>The <see cref="AiPlan"/> for this row's level, or <c>null</c> if unknown.</returns>
	public AiPlan? ResolvePlan() => AiPlans.For(PlanLevel);
}
