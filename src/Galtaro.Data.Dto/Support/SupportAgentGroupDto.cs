namespace Galtaro.Data.Dto.Support;

/// <summary>
/// A group of support agents tickets can be sent to.
/// </summary>
public class SupportAgentGroupDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
