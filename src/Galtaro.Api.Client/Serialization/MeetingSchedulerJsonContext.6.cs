/*
 * Declares a System.Text.Json source-generated serializer context for the meeting scheduler's
 * admin settings, provider settings, public booking and in-app booking types, so they are
 * serialized with metadata generated at compile time instead of runtime reflection. Callers hand
 * this context, or one of its generated per-type properties, to JsonSerializer. A type that is
 * neither listed below nor reachable from a listed type gets no metadata here.
 */
namespace Galtaro.Api.Client.Serialization;

using global::System.Collections.Generic;
using global::System.Text.Json.Serialization;

using Galtaro.Data.Dto.MeetingScheduler;

// MeetingSchedulerAdminOptionsDto carries its event type/status/role/custom-field lookups
// as List<CalendarLookupOptionDto>, which lives in Galtaro.Data.Dto.Scheduler.
using Galtaro.Data.Dto.Scheduler;

// CamelCase applies to every listed type, so a property named StartTime would be written and read
// as startTime. Default mode generates both metadata and fast-path serialization code. The List
// forms and the nullable enum are registered separately so the context exposes direct properties
// for them, such as ListMeetingHostDto and NullableMeetingProviderKind, for use as top-level
// payloads.
[JsonSourceGenerationOptions( PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    GenerationMode                                 = JsonSourceGenerationMode.Default )]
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
