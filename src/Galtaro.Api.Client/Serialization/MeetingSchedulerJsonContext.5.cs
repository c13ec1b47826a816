using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.MeetingScheduler;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated System.Text.Json metadata for the Meeting Scheduler API
/// client paths.
/// </summary>
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(MeetingSchedulerAdminSettingsDto))]
[JsonSerializable(typeof(MeetingSchedulerAdminOptionsDto))]
[JsonSerializable(typeof(MeetingSchedulerCapabilityPayloadDto))]
[JsonSerializable(typeof(MeetingHostDto))]
[JsonSerializable(typeof(List<MeetingHostDto>))]
[JsonSerializable(typeof(MeetingTypeDto))]
[JsonSerializable(typeof(List<MeetingTypeDto>))]
[JsonSerializable(typeof(MeetingSlotWindowDto))]
[JsonSerializable(typeof(TeamsProviderSettingsDto))]
[JsonSerializable(typeof(ZoomProviderSettingsDto))]
[JsonSerializable(typeof(GoogleMeetProviderSettingsDto))]
[JsonSerializable(typeof(MeetingProviderKind))]
[JsonSerializable(typeof(MeetingProviderKind?))]
[JsonSerializable(typeof(MeetingProviderTestResultDto))]
[JsonSerializable(typeof(MeetingSchedulerPublicConfigDto))]
[JsonSerializable(typeof(PublicMeetingTypeDto))]
[JsonSerializable(typeof(List<PublicMeetingTypeDto>))]
[JsonSerializable(typeof(PublicMeetingHostDto))]
[JsonSerializable(typeof(List<PublicMeetingHostDto>))]
[JsonSerializable(typeof(PublicMeetingSlotDto))]
[JsonSerializable(typeof(List<PublicMeetingSlotDto>))]
[JsonSerializable(typeof(InAppBookingRequestDto))]
[JsonSerializable(typeof(InAppCallerTimeZoneDto))]
[JsonSerializable(typeof(InAppBillingCompanyDto))]
[JsonSerializable(typeof(List<InAppBillingCompanyDto>))]
[JsonSerializable(typeof(InAppCalendarEventRequestDto))]
[JsonSerializable(typeof(PublicBookingResultDto))]
[JsonSerializable(typeof(InAppBookingSummaryDto))]
[JsonSerializable(typeof(List<InAppBookingSummaryDto>))]
[JsonSerializable(typeof(MeetingBookingOutcome))]
[JsonSerializable(typeof(CalendarLookupOptionDto))]
[JsonSerializable(typeof(List<CalendarLookupOptionDto>))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(MeetingBookingDto))]
[JsonSerializable(typeof(MeetingBookingState))]
[JsonSerializable(typeof(MeetingBookingLinkRequestDto))]
public partial class MeetingSchedulerJsonContext : JsonSerializerContext;
