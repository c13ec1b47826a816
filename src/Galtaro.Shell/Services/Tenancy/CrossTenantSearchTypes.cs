using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Services.Tenancy;

/// <summary>What a cross-tenant search matches on, and whether inactive records are included.</summary>
public sealed record CrossTenantSearchConfig(
    bool SearchById,
    bool SearchByName,
    bool SearchByContact,
    bool SearchByAddress,
    bool IncludeInactive)
{
    /// <summary>Match on id and name, active records only.</summary>
    public static CrossTenantSearchConfig Default { get; } = new(true, true, false, false, false);
}

/// <summary>One row of a cross-tenant search, stamped with the tenant it came from.</summary>
public sealed record CrossTenantSearchResult(EntitySearchResultDto Entity, string TenantKey, string TenantDisplayName);
