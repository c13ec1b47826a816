/*
 * Defines the fixed SMS subscription catalogue and derives each plan's rates, USD allowance and
 * margin at full use. SmsPlan holds one preset record per level; For returns null for a level it
 * lacks, and All returns the records sorted by monthly price. A plan's allowance prices its
 * credits through SmsCredit.ToSpendUsd, adds SmsPlan.MonthlyNumberRentalUsd, and is then used as
 * the cost in the margin figures.
 */
namespace Galtaro.Data.Dto.Messaging;

public sealed record SmsPlanDto(
  SmsSubscriptionLevelEnum Level,
  int Credits,
  decimal MonthlyPriceUsd,
  int TopUpBlockCredits,
  decimal TopUpBlockPriceUsd)
{
  public decimal PlanRatePerCreditUsd
    => decimal.Round(MonthlyPriceUsd / Credits, 4);

  public decimal TopUpRatePerCreditUsd
    => TopUpBlockCredits > 0 ? decimal.Round(TopUpBlockPriceUsd / TopUpBlockCredits, 4) : 0m;

  /// <summary>
  /// For Basic, 500 credits × 0.0126 = 6.30, plus 2.90 rental gives 9.20.
  /// </summary>
  public decimal AllowanceUsd
    => decimal.Round(SmsCredit.ToSpendUsd(Credits) + SmsPlan.MonthlyNumberRentalUsd, 2);

  public decimal CostAtFullUseUsd => AllowanceUsd;

  public decimal MarginAtFullUseUsd
    => decimal.Round(MonthlyPriceUsd - CostAtFullUseUsd, 2);

  /// <summary>
  /// For Basic, the margin is 39.00 − 9.20 = 29.80, and 29.80 / 39.00 × 100 rounds to 76.4.
  /// </summary>
  public decimal MarginAtFullUsePercent
    => MonthlyPriceUsd > 0m ? decimal.Round((MarginAtFullUseUsd / MonthlyPriceUsd) * 100m, 1) : 0m;
}

public static class SmsPlan
{
  private static readonly Dictionary<SmsSubscriptionLevelEnum, SmsPlanDto> Catalogue = new()
  {
    [SmsSubscriptionLevelEnum.Basic] = new(SmsSubscriptionLevelEnum.Basic, 500, 39.00m, 250, 20.50m),
    [SmsSubscriptionLevelEnum.Plus] = new(SmsSubscriptionLevelEnum.Plus, 1_000, 49.00m, 500, 25.75m),
    [SmsSubscriptionLevelEnum.Standard] = new(SmsSubscriptionLevelEnum.Standard, 2_000, 69.00m, 1_000, 36.30m),
    [SmsSubscriptionLevelEnum.Pro] = new(SmsSubscriptionLevelEnum.Pro, 4_000, 99.00m, 1_000, 32.50m),
    [SmsSubscriptionLevelEnum.Enterprise] = new(SmsSubscriptionLevelEnum.Enterprise, 10_000, 189.00m, 1_000, 30.50m),
    [SmsSubscriptionLevelEnum.Premier] = new(SmsSubscriptionLevelEnum.Premier, 25_000, 399.00m, 1_000, 28.50m)
  };

  public static SmsPlanDto? For(SmsSubscriptionLevelEnum level)
    => Catalogue.TryGetValue(level, out var plan) ? plan : null;

  /// <summary>
  /// Builds a new sorted list on every read.
  /// </summary>
  public static IReadOnlyList<SmsPlanDto> All
    => Catalogue.Values.OrderBy(p => p.MonthlyPriceUsd).ToList();

  public const decimal MonthlyNumberRentalUsd = 2.90m;

  public static readonly TimeSpan HeldMessageExpiry = TimeSpan.FromHours(4);
}

public static class SmsSubscriptionLevel
{
  /// <summary>
  /// Returns null when the level has no catalogue entry.
  /// </summary>
  public static decimal? MonthlyAllowanceUsd(SmsSubscriptionLevelEnum level) => SmsPlan.For(level)?.AllowanceUsd;
}
