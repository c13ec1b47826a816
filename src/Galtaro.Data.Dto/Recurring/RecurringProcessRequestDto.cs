/*
 * Describes one recurring processing run for a company: the process and order dates, which setups
 * to process, whether orders are posted, and optional progress ids.
 */
namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// A recurring processing run.
/// </summary>
public class RecurringProcessRequestDto
{
    public int CompanyId { get; set; }
    public DateOnly ProcessDate { get; set; }
    public DateOnly OrderDate { get; set; }
    public List<int> RecurringIds { get; set; } = new();
    public bool PostOrders { get; set; }
    public Guid? ProgressJobId { get; set; }
    public Guid? AppInstanceId { get; set; }
}
