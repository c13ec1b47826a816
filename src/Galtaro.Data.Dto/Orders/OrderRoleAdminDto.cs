using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Full order role row for administration (shares the OrderRole table with
/// <see cref="OrderRoleDto"/>, which carries only the fields the order form needs).
/// </summary>
public class OrderRoleAdminDto : IHasIntId
{
    public int Id { get; set; }
    /// <summary>
    /// Nullable here, while OrderRoleDto.Name defaults to empty; map a null name explicitly when
    /// converting between them.
    /// </summary>
    public string? Name { get; set; }
    /// <summary>
    /// These flags exist only on this admin shape; OrderRoleDto omits them.
    /// </summary>
    public bool IsSalesRep { get; set; }
    public bool AllowCrossCompany { get; set; }

    /// <summary>
    /// Entity Category (Customer, Vendor, Employee, Sales Rep, ...) used to
    /// filter this role's picker in the order interface. 0 means the role
    /// applies to ALL entities.
    /// </summary>
    public int EntityFilterId { get; set; }

    /// <summary>
    /// Read-only for the join: the filter entity's FileAs. Ignored on writes
    /// (set <see cref="EntityFilterId"/> instead).
    /// </summary>
    public string? EntityFilterName { get; set; }
}
