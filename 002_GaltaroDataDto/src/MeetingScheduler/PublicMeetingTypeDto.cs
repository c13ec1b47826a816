namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// A meeting type offered on a public booking page.
/// </summary>
public class PublicMeetingTypeDto
{
}
