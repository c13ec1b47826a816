/*
 * Carries a company id, a batch size and a list of charge items, which starts empty.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Recurring;

public class RecurringChargePlanRequestDto
{
    public int CompanyId { get; set; }
    public int BatchSize { get; set; }

    public List<RecurringPaymentChargeItemDto> Items { get; set; } = new();
}
