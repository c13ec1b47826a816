namespace Galtaro.Data.Dto.Support;

/// <summary>
/// An agent who can join support channels.
/// </summary>
public class SupportChannelAgentDto
{
    public string Email { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
}
