using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// One capability switch for a tenant and its current payload, if any.
/// </summary>
public sealed class TenantCapabilityInfoDto
{
    /// <summary>
    /// Payload shape depends on the capability; null when it carries none.
    /// </summary>
    public CapabilityEnum CapabilityEnum { get; set; }
    public string? Payload { get; set; }
}
