namespace Galtaro.Data.Dto.Security;

/// <summary>
/// A request to e-mail a password reset link.
/// </summary>
public class PasswordResetRequestDto
{
    public string? TenantKey { get; set; }
    public string Email { get; set; } = string.Empty;
}
