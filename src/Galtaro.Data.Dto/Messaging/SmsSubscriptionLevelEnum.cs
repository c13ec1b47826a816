namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// The SMS plan level of a tenant; None has no plan.
/// </summary>
public enum SmsSubscriptionLevelEnum
{
    None,
    Basic,
    Plus,
    Standard,
    Pro,
    Enterprise,
    Premier,
}
