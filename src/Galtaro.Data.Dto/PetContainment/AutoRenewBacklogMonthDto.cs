/*
 * Counts of plans and customers grouped under one process date.
 */
namespace Galtaro.Data.Dto.PetContainment;

public class AutoRenewBacklogMonthDto
{
    public DateOnly ProcessDate { get; set; }
    public int PlanCount { get; set; }
    public int CustomerCount { get; set; }
}
