namespace Galtaro.Data.Dto.Support;

/// <summary>
/// A message sent to every user.
/// </summary>
public class BroadcastDto
{
    public int Id { get; set; }
    public string Subject { get; set; } = string.Empty;
    public string Body { get; set; } = string.Empty;
    /// <summary>True once the current user has marked it read.</summary>
    public bool IsRead { get; set; }
    public string? TopicName { get; set; }
}
