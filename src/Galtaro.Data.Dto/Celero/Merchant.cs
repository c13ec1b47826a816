namespace Galtaro.Data.Dto.Celero;

/// <summary>
/// The merchant block of a Celero webhook.
/// </summary>
public class Merchant
{
}
