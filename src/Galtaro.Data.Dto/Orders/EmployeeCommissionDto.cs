namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Row in the EmployeeCommission pivot; ties an employee to a commission offer.
/// Flat rows represent "this employee earns $X for performing this job on a commission-eligible SKU";
/// Percentage rows pay the multiplier instead of (not in addition to) the flat amount.
/// </summary>
public class EmployeeCommissionDto : IHasIntId
{
    /// <summary>
    /// The pivot row's own id, distinct from EmployeeId and CommissionId.
    /// </summary>
    public int Id { get; set; }

    public int EmployeeId { get; set; }
    public string? EmployeeName { get; set; }

    public int CommissionId { get; set; }
    public string? CommissionName { get; set; }
    public string? CommissionTypeName { get; set; }
    public string? OrderRoleName { get; set; }
}
