namespace Galtaro.Data.Dto.Security;

/// <summary>
/// A tenant the signed-in person can switch to.
/// </summary>
public class LinkedTenantDto
{
    public string TenantKey { get; set; } = string.Empty;
    public int TenantId { get; set; }
    public string? TenantName { get; set; }
    public int TenantUserId { get; set; }
    public string? AvatarPath { get; set; }
    public string? AvatarColor { get; set; }
    public bool IsCurrent { get; set; }
}
