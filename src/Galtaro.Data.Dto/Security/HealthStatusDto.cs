namespace Galtaro.Data.Dto.Security;

/// <summary>
/// The server's answer to a health check.
/// </summary>
public class HealthStatusDto
{
    public string Status { get; set; } = string.Empty;
}
