namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// The online meeting provider.
/// </summary>
public enum MeetingProviderKind
{
    None,
    Teams,
    Zoom,
    GoogleMeet,
}
