/*
 * Full detail of one user: account and entity ids, email, name, status flags, last login, avatar
 * path, content type, signed URLs and version, role and permission ids, sign-in flags and
 * monitored channels.
 */
namespace Galtaro.Data.Dto.Security;

public class UserDetailDto
{
    public int Id { get; set; }
    public int EntityId { get; set; }
    public string Email { get; set; } = string.Empty;
    public string EntityName { get; set; } = string.Empty;
    public bool IsActive { get; set; }
    public bool IsEmailVerified { get; set; }
    public DateTime? LastLogin { get; set; }
    public string? AvatarPath { get; set; }
    public string? AvatarContentType { get; set; }
    /// <summary>
    /// Three nullable signed avatar URLs: the main image, a thumbnail and the source.
    /// </summary>
    public string? SignedAvatarUrl { get; set; }
    public string? SignedAvatarThumbUrl { get; set; }
    public string? SignedAvatarSourceUrl { get; set; }
    public long AvatarVersion { get; set; }
    public List<int> RoleIds { get; set; } = new List<int>();
    public List<int> PermissionIds { get; set; } = new List<int>();
    /// <summary>True when the user has a password set.</summary>
    public bool HasPassword { get; set; }
    public bool NoSignIn { get; set; }
    /// <summary>Event channels this user is allowed to monitor.</summary>
    public List<int> MonitoredChannelIds { get; set; } = new List<int>();
}
