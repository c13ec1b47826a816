/*
 * Describes the data used to keep usage triggers in sync and to receive their callbacks. A spec
 * names a trigger by key with a USD threshold and a recurrence. A sync result sorts keys by
 * outcome. The callback DTO holds the fields posted when a trigger fires, all as nullable strings.
 */
namespace Galtaro.Data.Dto.Messaging;

public record SmsUsageTriggerSpecDto(
  string Key,
  decimal ThresholdUsd,
  string Recurring,
  string Description);

public record SmsUsageTriggerSyncResultDto(
  IReadOnlyList<string> Created,
  IReadOnlyList<string> Replaced,
  IReadOnlyList<string> Updated,
  IReadOnlyList<string> Removed,
  IReadOnlyList<string> Unchanged)
{
  /// <summary>
  /// A single shared instance whose five lists are all empty.
  /// </summary>
  public static SmsUsageTriggerSyncResultDto Empty { get; } = new(
    Array.Empty<string>(),
    Array.Empty<string>(),
    Array.Empty<string>(),
    Array.Empty<string>(),
    Array.Empty<string>());

  /// <summary>
  /// Unchanged keys are ignored here, so a sync that only matched existing triggers reports no
  /// change.
  /// </summary>
  public bool AnyChange => Created.Count > 0 || Replaced.Count > 0 || Updated.Count > 0 || Removed.Count > 0;
}

public class SmsUsageTriggerCallbackDto
{
  public string? AccountSid { get; set; }
  public string? IdempotencyToken { get; set; }
  public string? UsageCategory { get; set; }
  public string? TriggerBy { get; set; }
  public string? TriggerValue { get; set; }
  /// <summary>
  /// The value arrives as a string and must be parsed before it can be compared with ThresholdUsd.
  /// </summary>
  public string? CurrentValue { get; set; }
  public string? UsageTriggerSid { get; set; }
  public string? FriendlyName { get; set; }
  public string? Recurring { get; set; }
}
