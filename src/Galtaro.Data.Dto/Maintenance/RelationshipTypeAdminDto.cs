namespace Galtaro.Data.Dto.Maintenance;

/// <summary>
/// One weak-link relationship-type row plus the filters an admin needs to see or change it.
/// </summary>
public class RelationshipTypeAdminDto : IHasIntId
{
    /// <summary>Primary key.</summary>
    public int Id { get; set; }

    /// <summary>The relationship type's display name.</summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>Optional extra description.</summary>
    public string? Description { get; set; }

    /// <summary>Label shown to staff when naming the parent-side role of each row.</summary>
    public string ParentRoleName { get; set; } = string.Empty;

    /// <summary>Label shown to staff when naming the child-side role of each row.</summary>
    public string ChildRoleName { get; set; } = string.Empty;

    /// <summary>The parent-side entity family this type accepts.</summary>
    public int ParentEntityFilterId { get; set; }

    /// <summary>The parent-side entity filter name for display.</summary>
    public string? ParentEntityFilterName { get; set; }

    /// <summary>The child-side entity family this type accepts.</summary>
    public int ChildEntityFilterId { get; set; }

    /// <summary>The child-side entity filter name for display.</summary>
    public string? ChildEntityFilterName { get; set; }

    /// <summary>Whether this relationship type acts as a customer reference.</summary>
    public bool IsCustomerReference { get; set; }
}
