namespace Galtaro.Data.Dto.Payments;

/// <summary>
/// The variant part of a payment request (cash, check, card...).
/// </summary>
public interface IPaymentPayload
{
}
