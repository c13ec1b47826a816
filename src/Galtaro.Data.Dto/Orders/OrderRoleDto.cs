using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Order role reference data - the parties that can be attached to an order
/// (customer, vendor, sales rep, etc.).
/// </summary>
public class OrderRoleDto : IHasIntId
{
    public int Id { get; set; }

    /// <summary>
    /// Defaults to empty and is never null on a new instance, unlike OrderRoleAdminDto.Name.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// The Entity Category (Customer, Vendor, Employee, Sales Rep, ...) this
    /// role's entity picker filters by. 0 means all entities.
    /// </summary>
    public int EntityFilterId { get; set; }
}
