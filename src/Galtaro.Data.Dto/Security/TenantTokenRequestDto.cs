namespace Galtaro.Data.Dto.Security;

/// <summary>
/// A request for a token to another linked tenant.
/// </summary>
public class TenantTokenRequestDto
{
    public string TenantKey { get; set; } = string.Empty;
}
