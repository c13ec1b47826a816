namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// The outcome of charging queued recurring payments.
/// </summary>
public class RecurringPaymentChargeResultDto
{
    public List<RecurringPaymentChargeLineDto> Lines { get; set; } = new();
}
