using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// A selectable order type (Sale, Quote, RMA, Consignment...).
/// </summary>
public class OrderTypeDto : IHasIntId
{
    public int Id { get; set; }

    public int SortOrder { get; set; }

    /// <summary>
    /// OrderTypeRules matches on this name, so renaming a type can change whether it is ever
    /// posted.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    public bool HasIncoming { get; set; }

    public bool HasOutgoing { get; set; }

    public bool ZeroIncoming { get; set; }

    public bool ZeroOutgoing { get; set; }

    /// <summary>
    /// IsNeverPosted checks this together with an estimate or quote name; on its own it does not
    /// stop posting.
    /// </summary>
    public bool ExcludeFromBalance { get; set; }

    public bool IgnoreInventory { get; set; }
}

/// <summary>
/// Which Entity Value Source owns one order role slot (Order Role + ValueSource
/// pair) on a type.
/// </summary>
public class OrderTypeRoleAssignmentDto
{
    /// <summary>
    /// One role plus source pair; the same EntityValueSourceId may appear in several assignments.
    /// </summary>
    public int OrderRoleId { get; set; }

    public int EntityValueSourceId { get; set; }
}

/// <summary>
/// Full, editable shape of an order type for the maintenance screen - the
/// shared <see cref="OrderTypeDto"/> is for the order-form type picker and
/// omits these defaults.
/// </summary>
public class OrderTypeMaintenanceDto : IHasIntId
{
    /// <summary>
    /// The flag fields repeat OrderTypeDto one for one; keep both in step when adding a flag.
    /// </summary>
    public int Id { get; set; }

    public int SortOrder { get; set; }

    public string Name { get; set; } = string.Empty;

    public bool HasIncoming { get; set; }

    public bool HasOutgoing { get; set; }

    public bool ZeroIncoming { get; set; }

    public bool ZeroOutgoing { get; set; }

    public bool ExcludeFromBalance { get; set; }

    public bool IgnoreInventory { get; set; }

    /// <summary>
    /// Order Role whose Class is the default accounting class for new orders
    /// of this type; 0 for none.
    /// </summary>
    public int AccountingClassOrderRoleId { get; set; }

    /// <summary>
    /// Order Role whose inventory location is the default for new orders of
    /// this type; 0 for none.
    /// </summary>
    public int InventoryLocationOrderRoleId { get; set; }

    /// <summary>
    /// The type's order-role menu.
    /// </summary>
    public List<OrderTypeRoleAssignmentDto> Roles { get; set; } = [];
}

/// <summary>
/// Options backing the order-type maintenance screen's dropdowns.
/// </summary>
public class OrderTypeMaintenanceOptionsDto
{
    /// <summary>
    /// Reuses the order-form role DTO, so each option carries only Id, Name and EntityFilterId.
    /// </summary>
    public List<OrderRoleDto> OrderRoles { get; set; } = [];

    public List<EntityValueSourceDto> EntityValueSources { get; set; } = [];
}

/// <summary>
/// Entity Value Source reference row. A source can back several Order Roles,
/// so type maintenance stores the Role+Source pair above and only uses this
/// name for display/lookup.
/// </summary>
public class EntityValueSourceDto : IHasIntId
{
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public string? Description { get; set; }
}
