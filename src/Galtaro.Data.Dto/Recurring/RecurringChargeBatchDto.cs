/*
 * One batch is a list of queue ids, empty rather than null by default.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Recurring;

public class RecurringChargeBatchDto
{
    public List<int> QueueIds { get; set; } = new();
}
