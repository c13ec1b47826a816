namespace Galtaro.Data.Dto.Security;

/// <summary>
/// Unlike UserDetailDto, this carries the create and modify times. It has no resolved entity name,
/// signed URLs or permissions.
/// </summary>
public class UserDto
{
    public int Id { get; set; }
    public int EntityId { get; set; }
    public string Email { get; set; } = string.Empty;
    public bool IsEmailVerified { get; set; }
    /// <summary>
    /// Null when no verification time is recorded; sent alongside the IsEmailVerified flag.
    /// </summary>
    public DateTime? EmailVerifiedTime { get; set; }
    public List<int> RoleIds { get; set; } = new List<int>();
    public string? AvatarPath { get; set; }
    public string? AvatarContentType { get; set; }
    public bool IsActive { get; set; }
    public DateTime? LastLogin { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime? ModifyTime { get; set; }
}

/// <summary>
/// A pending, not-yet-accepted user invitation; backs the user list's
/// Invitations grid.
/// </summary>
public sealed class UserInvitationDto
{
    public int Id { get; set; }
    public string Email { get; set; } = string.Empty;
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime ExpiryTime { get; set; }
    public DateTime? SentTime { get; set; }
    /// <summary>
    /// Sent as a flag beside ExpiryTime, so the grid needs no clock comparison of its own.
    /// </summary>
    public bool IsExpired { get; set; }
    public string? InvitedBy { get; set; }
}

/// <summary>
/// Result of inviting (or re-inviting) one or more users. A partial success -
/// email failed - still counts as <see cref="Success"/> but carries a warning.
/// </summary>
public sealed class InviteUserResultDto
{
    public bool Success { get; set; }
    public string? Warning { get; set; }
    /// <summary>
    /// Nullable; read it only after checking Success.
    /// </summary>
    public UserInvitationDto? Invitation { get; set; }
    /// <summary>
    /// True when the invitation email was actually sent, so the caller can distinguish
    /// "sent" from "success with a warning".
    /// </summary>
    public bool EmailSent { get; set; }
    public string? Message { get; set; }
}

/// <summary>
/// Public-facing view of an invitation, backing the "finish setting up your
/// account" page. Deliberately carries no internal IDs or other users' data.
/// </summary>
public sealed class InvitationInfoDto
{
    /// <summary>
    /// Every other field is nullable, so the page can show a state without any account details.
    /// </summary>
    public InvitationStateEnum State { get; set; }
    public string? Email { get; set; }
    public string? DisplayName { get; set; }
    public string? CompanyName { get; set; }
    public string? InvitedBy { get; set; }
    /// <summary>True when the invitee does not already have a password.</summary>
    public bool NeedsPassword { get; set; }
}

/// <summary>
/// Accepting either sets NewPassword on a new account or reuses an existing credential; see
/// AcceptInvitationResultDto.ExistingSignIn.
/// </summary>
public sealed class AcceptInvitationRequestDto
{
    public string Token { get; set; } = string.Empty;
    /// <summary>
    /// New password to set. Required for a new account; may be omitted or
    /// left blank when the recipient already has a credential and signs in
    /// with it.
    /// </summary>
    public string? NewPassword { get; set; }
}

public sealed class AcceptInvitationResultDto
{
    public bool Success { get; set; }
    public string? Message { get; set; }
    /// <summary>The company name, so the client can establish tenant context and sign the user in.</summary>
    public string? CompanyName { get; set; }
    /// <summary>
    /// True when accepting simply linked the recipient to the new login and
    /// no password was set, because they already had one.
    /// </summary>
    public bool ExistingSignIn { get; set; }
}
