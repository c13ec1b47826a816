/*
 * Token signing and lifetime settings; the defaults give access tokens one minute and refresh
 * tokens two minutes.
 */
namespace Galtaro.Data.Dto.Config;

public class AuthenticationDto
{
    public string TokenKey { get; set; } = string.Empty;
    public TimeSpan AuthTokenExpiryTimeFrame { get; set; } = TimeSpan.Parse("00:01:00");
    public TimeSpan RefreshTokenExpiryTimeFrame { get; set; } = TimeSpan.Parse("00:02:00");
    public string DataProtectionKeyPath { get; set; } = string.Empty;
}
