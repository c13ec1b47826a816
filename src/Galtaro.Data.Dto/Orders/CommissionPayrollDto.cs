namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// One commission line considered for the pay run, with its order,
/// customer, product, rate and payroll stamp details.
/// </summary>
public class CommissionPayrollLineDto
{
    public int Id { get; set; }
    public int EmployeeId { get; set; }
    public string? Employee { get; set; }

    public int OrderId { get; set; }
    public int OrderStatusId { get; set; }
    public DateOnly OrderDate { get; set; }
    public DateOnly? InstalledDate { get; set; }
    public DateOnly? DatePaid { get; set; }

    /// <summary>The legacy "Posted" column on the Commissions page —
    /// really the PayrollDate written by the Pay / Unpay flow.</summary>
    public DateTime? PostedDate { get; set; }
    /// <summary>
    /// Keeps only the calendar date of PostedDate; null stays null rather than becoming
    /// DateOnly.MinValue.
    /// </summary>
    public DateOnly? DatePosted => PostedDate.HasValue
        ? DateOnly.FromDateTime(PostedDate.Value)
        : default(DateOnly?);

    /// <summary>
    /// A Balance above zero is part of what keeps a fresh line in Pending rather than Ready.
    /// </summary>
    public decimal Balance { get; set; }

    public int CustomerId { get; set; }
    public string? Customer { get; set; }
    public string? Product { get; set; }

    /// <summary>Analytics roll-up only — what a line ACTUALLY paid the
    /// employee, not an eligibility basis.</summary>
    public decimal LineAmount { get; set; }

    public string? Plan { get; set; }
    public decimal? Rate { get; set; }
    public string? CalcMethod { get; set; }
    public decimal Amount { get; set; }

    /// <summary>
    /// Date-only, while PostedDate keeps a DateTime; the two are separate fields, and nothing here
    /// keeps them in step.
    /// </summary>
    public DateOnly? PayrollDate { get; set; }
    public string? PayrollUser { get; set; }
    public DateTime? PayrollTime { get; set; }
}

/// <summary>
/// One employee's commission queue, pre-partitioned server-side the
/// way the Commission Payroll page consumes it. Read model only.
/// </summary>
public class CommissionPayrollDto
{
    public int EmployeeId { get; set; }
    public CommissionPayBasis Basis { get; set; }

    /// <summary>Rows the basis says to pay right away.</summary>
    public List<CommissionPayrollLineDto> Ready { get; set; } = new();

    /// <summary>Real but currently-ineligible money (Balance &gt; 0 and
    /// fresh), distinct from payroll markers that no longer pass.</summary>
    public List<CommissionPayrollLineDto> Pending { get; set; } = new();
}

/// <summary>Employees with pay-run activity, for the selector rail.</summary>
public class CommissionPayrollEmployeeDto
{
    public int EmployeeId { get; set; }
    public string? Name { get; set; }
    public int ReadyCount { get; set; }
    /// <summary>
    /// Only Ready has a money total; pending lines are counted, not summed.
    /// </summary>
    public decimal ReadyTotal { get; set; }
    public int PendingCount { get; set; }
}

/// <summary>
/// Mark rows paid. Server recomputes each row's amount from the
/// current basis — never trusts a client dollar figure.
/// </summary>
public class CommissionPayrollStampRequestDto
{
    public int EmployeeId { get; set; }
    /// <summary>
    /// One PayrollDate is stamped on every listed row.
    /// </summary>
    public DateOnly PayrollDate { get; set; }
    /// <summary>
    /// Only ids are sent; amounts are recomputed from the current basis, so there is no amount to
    /// supply.
    /// </summary>
    public List<int> OrderCommissionIds { get; set; } = new();
}

/// <summary>Clear the pay stamp on the given (already-paid) rows.</summary>
public class CommissionPayrollUnstampRequestDto
{
    /// <summary>
    /// There is no EmployeeId here; rows are named directly by id and can belong to different
    /// employees.
    /// </summary>
    public List<int> OrderCommissionIds { get; set; } = new();
}

public class CommissionPayrollResultDto
{
    public bool Success { get; set; }
    public string? Error { get; set; }
    public int Count { get; set; }
    public decimal Total { get; set; }
}
