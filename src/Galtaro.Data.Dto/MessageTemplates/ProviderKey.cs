namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// The provider a template send goes out through.
/// </summary>
public enum ProviderKey
{
    Member,
    Twilio,
    Fulfillment,
}
