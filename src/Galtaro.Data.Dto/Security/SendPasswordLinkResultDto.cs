namespace Galtaro.Data.Dto.Security;

/// <summary>
/// The outcome of sending a password set-up or reset link.
/// </summary>
public class SendPasswordLinkResultDto
{
    public PasswordLinkResultEnum Result { get; set; }
    public bool Sent { get; set; }
    public string? Email { get; set; }
    public bool IsSetup { get; set; }
    public string? Message { get; set; }
}
