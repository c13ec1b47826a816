using Galtaro.Data.Helpers.Tenants;

namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// Redacted summary of one tenant routing key row.
/// </summary>
public sealed class TenantKeyInfoDto
{
    public TenantKeyTypeEnum Type { get; set; }

    /// <summary>
    /// Holds the redacted form of the key, not the full value.
    /// </summary>
    public string Value { get; set; } = string.Empty;

    /// <summary>
    /// Marks the tenant's primary routing key among its rows.
    /// </summary>
    public bool IsPrimary { get; set; }

    public DateTime CreateTime { get; set; }
}
