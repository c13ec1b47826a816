using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.MeetingScheduler;

namespace Galtaro.Api.Client.Areas.MeetingScheduler
{
    /// <summary>
    /// Client for the Meeting Scheduler: its settings, the in-app support
    /// booking and the review of bookings.
    /// </summary>
    public class MeetingSchedulerArea : GaltaroTenantAreaBase
    {
        /// <summary>
        /// Paths resolve under the "meeting-scheduler" area.
        /// </summary>
        public MeetingSchedulerArea(IAuthenticatedWebClient client)
            : base(client, "meeting-scheduler")
        {
        }

        /// <summary>
        /// Reads the admin settings that SaveSettingsAsync writes with PUT.
        /// </summary>
        public async Task<MeetingSchedulerAdminSettingsDto> GetSettingsAsync()
            => await GetAsync<MeetingSchedulerAdminSettingsDto>("settings");

        /// <summary>
        /// Reads the choices available for the admin settings.
        /// </summary>
        public async Task<MeetingSchedulerAdminOptionsDto> GetOptionsAsync()
            => await GetAsync<MeetingSchedulerAdminOptionsDto>("options");

        /// <summary>
        /// Returns the settings as stored by the server rather than echoing the argument.
        /// </summary>
        public async Task<MeetingSchedulerAdminSettingsDto> SaveSettingsAsync(
            MeetingSchedulerAdminSettingsDto settings)
            => await PutAsync<MeetingSchedulerAdminSettingsDto>("settings", settings);

        /// <summary>Regenerates the public booking link.</summary>
        public async Task<MeetingSchedulerAdminSettingsDto> RegenerateBookingLinkAsync()
            => await PostAsync<MeetingSchedulerAdminSettingsDto>("booking-link/regenerate");

        #region In-app support/meeting booking

        /// <summary>
        /// Scheduler config for the in-app support booking.
        /// </summary>
        public async Task<MeetingSchedulerPublicConfigDto> GetSupportBookingConfigAsync()
            => await GetAsync<MeetingSchedulerPublicConfigDto>("support/config");

        /// <summary>
        /// The caller's time zone for the support booking page; may be null.
        /// </summary>
        public async Task<InAppCallerTimeZoneDto?> GetSupportBookingCallerTimeZoneAsync()
            => await GetAsync<InAppCallerTimeZoneDto>("support/caller-time-zone");

        /// <summary>
        /// Billing-company lookup for the support booking page's contact form.
        /// </summary>
        public async Task<List<InAppBillingCompanyDto>> GetSupportBookingCompaniesAsync()
            => await GetAsync<List<InAppBillingCompanyDto>>("support/companies");

        /// <summary>
        /// Bookable slots of a meeting type between <paramref name="from"/> and
        /// <paramref name="to"/>, optionally for a single host
        /// (<paramref name="hostId"/>).
        /// </summary>
        public async Task<List<PublicMeetingSlotDto>> GetSupportBookingSlotsAsync(
            string meetingType, string? hostId, DateTimeOffset from, DateTimeOffset to)
        {
            // Each value is escaped because round-trip timestamps contain ':' and may contain '+',
            // which would otherwise be read as a space in the query, e.g. an offset of +02:00.
            var path = $"support/slots?type={Uri.EscapeDataString(meetingType)}" +
                       $"&from={Uri.EscapeDataString(from.ToString("O"))}" +
                       $"&to={Uri.EscapeDataString(to.ToString("O"))}";
            // Host is added only when given; both null and empty mean all hosts.
            if (!string.IsNullOrEmpty(hostId))
            {
                // Host id is escaped as well, since it is free text.
                path += $"&host={Uri.EscapeDataString(hostId)}";
            }

            // The query is built into the path here, not passed as a dictionary as in other areas.
            return await GetAsync<List<PublicMeetingSlotDto>>(path);
        }

        /// <summary>
        /// Books a support slot for the signed-in caller.
        /// </summary>
        public async Task<PublicBookingResultDto> BookSupportAsync(InAppBookingRequestDto request)
            => await PostAsync<PublicBookingResultDto>("support/book", request);

        /// <summary>
        /// The caller's support bookings.
        /// </summary>
        public async Task<List<InAppBookingSummaryDto>> GetMySupportBookingsAsync()
            => await GetAsync<List<InAppBookingSummaryDto>>("support/bookings");

        /// <summary>
        /// Adds a booking to the caller's calendar.
        /// </summary>
        public async Task<EventInformationDto?> AddSupportBookingToCalendarAsync(
            InAppCalendarEventRequestDto request)
            => await PostAsync<EventInformationDto>("support/calendar", request);

        #endregion

        /// <summary>
        /// A booking's review record.
        /// </summary>
        public async Task<MeetingBookingDto> GetBookingAsync(int eventId)
            => await GetAsync<MeetingBookingDto>($"bookings/{eventId}");

        /// <summary>
        /// Confirms a pending booking.
        /// </summary>
        public async Task<MeetingBookingDto> ConfirmBookingAsync(int eventId)
            => await PostAsync<MeetingBookingDto>($"bookings/{eventId}/confirm");

        /// <summary>
        /// Links the booking's contact to an entity.
        /// </summary>
        public async Task<MeetingBookingDto> LinkBookingContactAsync(int eventId, int entityId)
            => await PostAsync<MeetingBookingDto>(
                $"bookings/{eventId}/link",
                new MeetingBookingLinkRequestDto { EntityId = entityId });

        /// <summary>
        /// Tests a host's connection to a meeting provider.
        /// </summary>
        public async Task<MeetingProviderTestResultDto> TestProviderAsync(
            string publicHostId, MeetingProviderKind provider)
            => await PostAsync<MeetingProviderTestResultDto>(
                $"hosts/{Uri.EscapeDataString(publicHostId)}/test/{provider}");
    }
}
