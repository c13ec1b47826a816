namespace Galtaro.Data.Dto.Security;

/// <summary>
/// The expired token pair sent to obtain a fresh one.
/// </summary>
public class RefreshTokenRequestDto
{
    public string? AuthToken { get; set; }
    public string? RefreshToken { get; set; }
}
