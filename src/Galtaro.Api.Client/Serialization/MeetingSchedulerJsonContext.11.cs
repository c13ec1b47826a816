/*
 * Declares a System.Text.Json source-generated serializer context for the meeting scheduler DTOs,
 * so the API client can read and write them from metadata generated at compile time instead of
 * runtime reflection. Each JsonSerializable attribute makes the generator emit type info for
 * exactly that type. List and nullable forms count as separate types and are registered
 * separately. One set of options applies to every registered type.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.MeetingScheduler;

namespace Galtaro.Api.Client.Serialization;

// A DTO, list shape or nullable form not named below gets no generated metadata from this context,
// so each new shape needs its own attribute. CamelCase turns a property such as MeetingTypeId into
// "meetingTypeId", and WriteIndented false keeps payloads on one line.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase
)]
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
[JsonSerializable(typeof(Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(MeetingBookingDto))]
[JsonSerializable(typeof(MeetingBookingState))]
[JsonSerializable(typeof(MeetingBookingLinkRequestDto))]
public partial class MeetingSchedulerJsonContext : JsonSerializerContext;
