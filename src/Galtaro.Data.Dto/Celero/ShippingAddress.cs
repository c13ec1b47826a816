namespace Galtaro.Data.Dto.Celero;

/// <summary>
/// The shipping address block of a Celero webhook.
/// </summary>
public class ShippingAddress
{
}
