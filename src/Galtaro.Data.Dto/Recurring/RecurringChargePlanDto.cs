/*
 * A charge plan is a list of batches of queue ids, empty by default.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Recurring;

public class RecurringChargePlanDto
{
    public List<RecurringChargeBatchDto> Batches { get; set; } = new();
}
