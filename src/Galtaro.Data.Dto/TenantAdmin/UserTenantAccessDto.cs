using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// One tenant a switchboard user can work into, as shown on the Active Users tenant picker.
/// </summary>
public class UserTenantAccessDto
{
    public int TenantId { get; set; }
    public string TenantKey { get; set; } = string.Empty;
    public string? TenantName { get; set; }

    /// <summary>The person's user id in that tenant; 0 when the user has no row there yet.</summary>
    public int TenantUserId { get; set; }
    /// <summary>
    /// Read alongside TenantUserId for the same tenant.
    /// </summary>
    public int EntityId { get; set; }

    /// <summary>The person's own name, shown beside the tenant.</summary>
    public string? FirstName { get; set; }
    public string? LastName { get; set; }

    public bool IsActive { get; set; }
    public bool IsAgent { get; set; }

    /// <summary>
    /// True when the tenant's connection info could be opened and checked. False means the tenant
    /// could not be reached, so its user and access state could not be read. Never the same as
    /// <see cref="IsEntitled"/>.
    /// </summary>
    public bool TenantResolves { get; set; }

    /// <summary>
    /// Reflects access entitlement; only meaningful when TenantResolves is true.
    /// </summary>
    public bool IsEntitled { get; set; }
    /// <summary>
    /// Explains why IsEntitled is false; otherwise null.
    /// </summary>
    public string? NotEntitledReason { get; set; }

    /// <summary>
    /// Computed for display only and not serialized; falls back to the key in parentheses when
    /// there is no name.
    /// </summary>
    [JsonIgnore]
    public string DisplayName => string.IsNullOrWhiteSpace(TenantName) ? $"({TenantKey})" : TenantName!;
}

public class UserTenantAccessResultDto
{
    public bool IsSwitchboardUser { get; set; }
    public int GlobalUserId { get; set; }
    public string Email { get; set; } = string.Empty;
    public List<UserTenantAccessDto> Tenants { get; set; } = new();
    /// <summary>
    /// Tenants the user could be granted access to but is not yet listed in.
    /// </summary>
    public List<AddableTenantDto> AddableTenants { get; set; } = new();
}

public class AddableTenantDto
{
    public int TenantId { get; set; }
    public string TenantName { get; set; } = string.Empty;
}
