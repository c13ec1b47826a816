namespace Galtaro.Data.Dto.Payments.Enums;

/// <summary>
/// The card processor a payment provider uses.
/// </summary>
public enum PaymentProcessorEnum
{
}
