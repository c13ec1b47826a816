namespace Galtaro.Data.Dto.Payments;

public class CeleroProviderConfigDto
{
    public string SecurityKey { get; set; } = string.Empty;
    public string CardPresentApiKey { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to "Live" when stored settings omit the field.
    /// </summary>
    public string CardPresentEnvironment { get; set; } = "Live";
    public string SecurityKeyV4 { get; set; } = string.Empty;
    /// <summary>
    /// Null together with a non-blank CardPresentApiKey reads as on; an explicit false always wins.
    /// </summary>
    public bool? TapToPayEnabled { get; set; }

    /// <summary>
    /// Effective tap-to-pay setting: the explicit flag when set, otherwise on
    /// whenever a card-present API key is configured.
    /// </summary>
    public bool IsTapToPayOn() => TapToPayEnabled ?? !string.IsNullOrWhiteSpace(CardPresentApiKey);

    public bool UseRestApi { get; set; }
}
