/*
 * Wraps AI usage and credit-purchase DTOs in rows whose text properties format numbers and dates
 * with AiUsageControl's culture, computing each string on every read from the held DTO.
 */
using Galtaro.Data.Dto.Ai;

namespace Galtaro.Shell.Presentation.Ai;

/// <summary>Display-ready usage rows (view-model stays UI-agnostic).</summary>
public sealed class AiFeatureRow
{
    private readonly AiFeatureUsageDto _dto;

    public AiFeatureRow(AiFeatureUsageDto dto) => _dto = dto;

    public string Name => _dto.Name;
    /// <summary>
    /// Singular only for exactly one; 0 gives "0 uses", and 1500 gives "1,500 uses" where the
    /// culture groups digits with commas.
    /// </summary>
    public string CallsText => _dto.Calls == 1
        ? "1 use"
        : _dto.Calls.ToString("N0", AiUsageControl.Culture) + " uses";
    public string CreditsText => _dto.CreditsUsed.ToString("N0", AiUsageControl.Culture) + " credits";
}

public sealed class AiPurchaseRow
{
    private readonly AiCreditPurchaseDto _dto;

    public AiPurchaseRow(AiCreditPurchaseDto dto) => _dto = dto;

    public string WhenText
    {
        get
        {
            // CreateTime is treated as UTC whatever its stored kind, then converted to the
            // machine's local zone before formatting.
            var local = DateTime.SpecifyKind(_dto.CreateTime, DateTimeKind.Utc).ToLocalTime();
            return local.ToString("MMM d", AiUsageControl.Culture) + " · " +
                   (_dto.IsPurchase ? "Purchased" : "Added by support");
        }
    }

    public string CreditsText => "+" + _dto.Credits.ToString("N0", AiUsageControl.Culture);
}
