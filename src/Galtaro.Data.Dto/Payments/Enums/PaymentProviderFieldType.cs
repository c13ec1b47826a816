namespace Galtaro.Data.Dto.Payments.Enums;

/// <summary>
/// How a payment provider setting is entered; Secret is masked.
/// </summary>
public enum PaymentProviderFieldType
{
    Text,
    Secret,
}
