using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// The time zone support bookings are shown in: the signed-in employee's own (from the support booking
/// page's caller time zone), or this machine's when it can't be resolved. SupportBookingDialog
/// resolves it and SupportBookingRow reads it.
/// </summary>
public static class SupportTimeZone
{
    /// <summary>The zone last resolved; this machine's until then.</summary>
    public static TimeZoneInfo Zone { get; private set; } = TimeZoneInfo.Local;

    /// <summary>The line telling the user which zone the times are in.</summary>
    public static string Caption => "Times are shown in " + Zone.DisplayName + ".";

    public static async Task<TimeZoneInfo> ResolveAsync(IGaltaroClient client)
    {
        try
        {
            var caller = await client.GaltaroTenant.MeetingScheduler.GetSupportBookingCallerTimeZoneAsync();
            foreach (var id in new[] { caller?.WindowsId, caller?.IanaId })
            {
                if (!string.IsNullOrWhiteSpace(id) && TimeZoneInfo.TryFindSystemTimeZoneById(id, out var zone))
                {
                    return Zone = zone;
                }
            }
        }
        catch (Exception)
        {
        }

        return Zone = TimeZoneInfo.Local;
    }
}
