/*
 * Describes one bookable host as plain settable data: public profile text, an active flag, how
 * meetings are reached (provider, link, phone, location, mailbox) and an optional slot schedule.
 */
namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// A person meetings can be booked with, and how their meetings are held.
/// </summary>
public class MeetingHostDto
{
    public int EntityId { get; set; }
    public string PublicHostId { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    public string? Title { get; set; }
    public string? Bio { get; set; }
    public string? PhotoUrl { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// Nullable, so null stays distinct from MeetingProviderKind.None, which is a value of its own.
    /// </summary>
    public MeetingProviderKind? ProviderOverride { get; set; }
    public string? StaticLink { get; set; }
    public string? PhoneNumber { get; set; }
    public string? LocationText { get; set; }
    public string? MailboxAddress { get; set; }
    public string? NotificationEmail { get; set; }
    public MeetingSlotScheduleDto? SlotSchedule { get; set; }
}
