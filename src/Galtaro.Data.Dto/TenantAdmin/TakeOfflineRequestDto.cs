namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// The confirmation for taking a tenant offline: the admin re-types the tenant's name and their
/// own current password.
/// </summary>
public sealed class TakeOfflineRequestDto
{
    /// <summary>
    /// Must match the tenant's name as the admin re-types it.
    /// </summary>
    public string ConfirmedTenantName { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
}
