using System.Linq;

using System.Collections.Generic;

namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// A priced AI plan — what a tenant receives every month and what extra credits cost once it's
/// gone. The assistant is sold in prepaid usage instead of an open monthly allowance: the more
/// expensive plan buys more credits.
/// </summary>
public sealed record AiPlan(
	AiPlanLevelEnum Level,
	string Name,
	decimal MonthlyPriceUsd,
	int IncludedCredits,
	int TopUpCredits,
	decimal TopUpPriceUsd);


/// <summary>
/// The plans and the rates that connect them. The prices and limits are chosen rather than
/// derived.
/// </summary>
public static class AiPlans
{
	/// <summary>
	/// What one credit is worth at the provider's prices. Fixed in code rather than read from the
	/// catalogue because the credits and prices below are themselves fixed here; change them together.
	/// </summary>
	public const decimal CostPerCreditUsd = 0.01m;


	/// <summary>
	/// The three plans, in the order they are presented. Turning a price into credits, or the credits
	/// back, is what the two helpers below are for.
	/// </summary>
	public static readonly IReadOnlyList<AiPlan> All =
	[
		new(AiPlanLevelEnum.Starter, "AI Starter", 10m, 100, 100, 10m),
		new(AiPlanLevelEnum.Standard, "AI Standard", 30m, 400, 400, 30m),
		new(AiPlanLevelEnum.Pro, "AI Pro", 100m, 1500, 1500, 100m),
	];


	/// <summary>
	/// The plan for <paramref name="level"/>.
	/// </summary>
	/// <returns>The <see cref="AiPlan"/> for <paramref name="level"/>, or <c>null</c> if unknown.</returns>
	public static AiPlan? For(AiPlanLevelEnum level) =>
		All.FirstOrDefault(p => p.Level == level);


	/// <summary>
	/// What a dollar of provider spend is worth in credits.
	/// </summary>
	/// <returns>
	/// The number of credits worth <paramref name="costUsd"/>, at <see cref="CostPerCreditUsd"/> each.
	/// </returns>
	public static decimal ToCredits(decimal costUsd) => costUsd / CostPerCreditUsd;


	/// <summary>
	/// The dollar value of <paramref name="credits"/> credits.
	/// </summary>
	/// <returns>
	/// What <paramref name="credits"/> credits are worth at <see cref="CostPerCreditUsd"/> each.
	/// </returns>
	public static decimal ToCostUsd(decimal credits) => credits * CostPerCreditUsd;
}
