namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Bulk replace payload: the set of CommissionIds an employee should hold when the
/// transaction commits. Server deletes rows not in the set and inserts the ones that aren't there yet.
/// </summary>
public class EmployeeCommissionAssignmentDto
{
    public int EmployeeId { get; set; }
    /// <summary>
    /// An empty list removes every commission the employee holds, since rows not in the set are
    /// deleted.
    /// </summary>
    public List<int> CommissionIds { get; set; } = new();
}
