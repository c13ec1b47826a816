namespace Galtaro.Data.Dto.Security;

/// <summary>
/// The tokens issued for a consumer action link.
/// </summary>
public class LoginConsumerActionResultDto
{
    public AuthResultDto Tokens { get; set; }
    public string TenantKey { get; set; } = string.Empty;
    public string UserName { get; set; } = string.Empty;
}
