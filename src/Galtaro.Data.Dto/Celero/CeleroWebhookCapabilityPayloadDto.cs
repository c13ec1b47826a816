namespace Galtaro.Data.Dto.Celero;

public class CeleroWebhookCapabilityPayloadDto
{
    /// <summary>
    /// Defaults to empty, so an unconfigured tenant has no signing key.
    /// </summary>
    public string SigningKey { get; set; } = string.Empty;
    // The Celero payment method (NMI "customer vault") this tenant charges against.
    public int DefaultPaymentMethodId { get; set; }
}
