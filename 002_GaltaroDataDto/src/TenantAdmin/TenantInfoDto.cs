namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// What the tenant administration shows of one tenant.
/// </summary>
public class TenantInfoDto
{
    public bool IsSupportTenant { get; set; }
    public List<string> Capabilities { get; set; } = new();
}
