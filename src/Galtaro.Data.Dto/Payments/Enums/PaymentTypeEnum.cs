namespace Galtaro.Data.Dto.Payments.Enums;

/// <summary>
/// The kind of a payment method.
/// </summary>
public enum PaymentTypeEnum
{
    Cash,
    Check,
    CreditCard,
    Card,
    CardProcess,
    ACH,
}
