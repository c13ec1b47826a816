namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Which date makes a commission payable.
/// </summary>
public enum CommissionPayBasis
{
    Ordered,
    Posted,
    Paid,
    Installed,
    OrderDate,
    PostedDate,
    InstalledDate,
}
