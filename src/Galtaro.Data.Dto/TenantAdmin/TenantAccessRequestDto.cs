namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// Request body for the assisted access grant and access revoke: the switchboard user and the
/// tenant they are acting on.
/// </summary>
public class TenantAccessRequestDto
{
    /// <summary>
    /// Identifies the switchboard user, not the user id inside the tenant.
    /// </summary>
    public int GlobalUserId { get; set; }
    public int TenantId { get; set; }
}
