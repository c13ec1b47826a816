namespace Galtaro.Data.Dto.Support;

/// <summary>
/// A new broadcast.
/// </summary>
public class CreateBroadcastDto
{
    public string Subject { get; set; } = string.Empty;
    public string Body { get; set; } = string.Empty;
}
