namespace Galtaro.Data.Dto.Payments;

/// <summary>
/// A payment method as maintained.
/// </summary>
public class PaymentMethodAdminDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public int PaymentTypeId { get; set; }
    public string? PaymentTypeName { get; set; }
    public int SortOrder { get; set; }
    public int? DepositGroupId { get; set; }
    public string? DepositGroupName { get; set; }
    public bool SendToAccounting { get; set; }
    public bool IsInactive { get; set; }

    /// <summary>Set by the server on an upsert that brought back a deleted method of the same name.</summary>
    public bool WasRestored { get; set; }
}
