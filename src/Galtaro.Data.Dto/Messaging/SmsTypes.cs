/*
 * Holds SMS template and top-up DTOs, converts between credits and USD spend, and builds UTC
 * year-month period keys.
 */
namespace Galtaro.Data.Dto.Messaging;

public class SmsTemplateDto
{
  public int Id { get; set; }
  public string Name { get; set; } = string.Empty;
  public string? Body { get; set; }
}

public class SmsTopUpDto
{
  public string Period { get; set; } = string.Empty;
  public int Credits { get; set; }
  public decimal? PricePaidUsd { get; set; }
  public DateTimeOffset PurchasedAt { get; set; }
  public int? OrderId { get; set; }

  public decimal SpendEquivalentUsd() => SmsCredit.ToSpendUsd(Credits);
}

public static class SmsCredit
{
  public const decimal CostPerSegmentUsd = 0.0126m;

  /// <summary>
  /// Rounds to cents, so 250 credits gives 3.15.
  /// </summary>
  public static decimal ToSpendUsd(int credits)
    => credits <= 0 ? 0m : decimal.Round(credits * CostPerSegmentUsd, 2);

  /// <summary>
  /// Floors the result, so 1.00 USD gives 79 credits rather than 79.36.
  /// </summary>
  public static int FromSpendUsd(decimal spendUsd)
    => spendUsd <= 0m ? 0 : (int)decimal.Floor(spendUsd / CostPerSegmentUsd);
}

public static class SmsUsagePeriod
{
  /// <summary>
  /// Formats with the invariant culture as yyyy-MM in UTC, so a local time with a positive offset
  /// just after midnight can fall in the previous month.
  /// </summary>
  public static string For(DateTimeOffset moment)
    => moment.UtcDateTime.ToString("yyyy-MM", System.Globalization.CultureInfo.InvariantCulture);

  public static string Current() => For(DateTimeOffset.UtcNow);
}
