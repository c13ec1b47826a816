namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// Queued recurring payments to charge.
/// </summary>
public class RecurringPaymentChargeRequestDto
{
    public int CompanyId { get; set; }
    public List<RecurringPaymentChargeItemDto> Items { get; set; } = new();
}
