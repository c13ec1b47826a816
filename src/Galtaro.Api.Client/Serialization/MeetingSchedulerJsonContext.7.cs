/*
 * Declares a System.Text.Json source-generated serializer context for the meeting scheduler and
 * booking DTOs. It lets the API client read and write these types using metadata built at compile
 * time instead of runtime reflection. The generator fills in the partial class from the
 * JsonSerializable attributes, producing type info for each listed root type and for the types
 * reachable through their properties.
 */
#pragma warning disable CS8669

namespace Galtaro.Api.Client.Serialization;

using global::System.Text.Json.Serialization;
using Galtaro.Data.Dto.MeetingScheduler;
using Galtaro.Data.Dto.Scheduler;

// CamelCase turns a property such as MeetingTypeId into meetingTypeId on the wire, and
// WriteIndented false keeps the output compact. Default mode generates both metadata and fast-path
// serialization. List<T> and the nullable enum are listed separately so they can be passed as
// top-level values.
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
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
