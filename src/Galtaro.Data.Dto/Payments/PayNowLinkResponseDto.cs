namespace Galtaro.Data.Dto.Payments;

/// <summary>Shareable link the staff copies or texts to a customer.</summary>
public class PayNowLinkResponseDto
{
    /// <summary>
    /// Defaults to empty rather than null.
    /// </summary>
    public string Url { get; set; } = string.Empty;
}
