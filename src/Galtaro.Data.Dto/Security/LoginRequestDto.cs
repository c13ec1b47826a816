namespace Galtaro.Data.Dto.Security;

/// <summary>
/// Sign-in with e-mail and password for one tenant.
/// </summary>
public class LoginRequestDto
{
    public string? TenantKey { get; set; }
    public string Email { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
}
