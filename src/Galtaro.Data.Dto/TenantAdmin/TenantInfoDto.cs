namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// What the tenant administration shows of one tenant.
/// </summary>
public class TenantInfoDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string TenantKey { get; set; } = string.Empty;
    /// <summary>
    /// The nullable strings here may be null.
    /// </summary>
    public string? TimeZone { get; set; }
    public string? DatabaseServer { get; set; }
    public string? DatabaseName { get; set; }
    public string? ConnectionStringDisplay { get; set; }
    public bool IsSupportTenant { get; set; }
    public bool IsInactive { get; set; }
    /// <summary>
    /// Capabilities starts empty, so a new instance never has a null list.
    /// </summary>
    public List<TenantCapabilityInfoDto> Capabilities { get; set; } = new();
}
