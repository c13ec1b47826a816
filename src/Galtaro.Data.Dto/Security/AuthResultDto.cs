namespace Galtaro.Data.Dto.Security;

/// <summary>
/// A token pair issued by sign-in, refresh or impersonation; Result is false when the server refused.
/// </summary>
public class AuthResultDto
{
    public string AuthToken { get; set; } = string.Empty;
    public string RefreshToken { get; set; } = string.Empty;
    public DateTimeOffset RefreshExpiryDate { get; set; }
    public bool Result { get; set; }
}
