namespace Galtaro.Data.Dto.Security;

/// <summary>
/// The result of a sign-in: the tokens, or the reason (Status, Code, Message) no tokens were issued.
/// </summary>
public class LoginResultDto
{
    public AuthResultDto Tokens { get; set; }
    public string? TenantKey { get; set; }
    public string UserName { get; set; } = string.Empty;
    public LoginStatusEnum Status { get; set; }
    public int LastEntityId { get; set; }
    public string? Code { get; set; }
    public string? Message { get; set; }
    public bool SetupLinkAlreadySent { get; set; }
}
