namespace Galtaro.Data.Dto.Celero;

/// <summary>
/// The billing address block of a Celero webhook.
/// </summary>
public class BillingAddress
{
}
