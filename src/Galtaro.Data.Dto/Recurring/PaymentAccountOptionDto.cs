namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// A saved payment account a recurring payment can charge.
/// </summary>
public class PaymentAccountOptionDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? AccountNumberMasked { get; set; }
    public DateOnly ExpirationDate { get; set; }
    public bool IsDefault { get; set; }
}
