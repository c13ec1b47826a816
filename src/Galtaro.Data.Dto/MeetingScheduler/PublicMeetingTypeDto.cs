namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// A meeting type offered on a public booking page.
/// </summary>
public class PublicMeetingTypeDto
{
    public string Key { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    /// <summary>The prompt over the booker's free-text details; null or blank shows the default label.</summary>
    public string? FreeTextPrompt { get; set; }
    /// <summary>The hosts (<see cref="PublicMeetingHostDto.HostId"/>) who take this meeting type.</summary>
    public List<string> HostIds { get; set; } = [];
}
