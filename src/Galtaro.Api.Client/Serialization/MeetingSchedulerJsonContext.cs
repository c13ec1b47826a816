/*
 * Supplies System.Text.Json metadata for the meeting-scheduler DTOs, lists of several of them, and
 * the primitive and date and time types they use, so the client can read and write them as
 * camelCase, unindented JSON. Each type has a private cache field and a public property; on first
 * read the property asks the context's Options for the type info, casts it to the generic form and
 * keeps it. The property never calls a Create_ method itself. The Create_ methods build the
 * metadata: they first try a runtime custom converter, fall back to default value or list
 * metadata, and always stamp this context as the originating resolver. List types also get a
 * handler that writes the JSON array straight to a Utf8JsonWriter.
 */
#pragma warning disable CS8618, CS1591, SYSLIB1223, SYSLIB1224

namespace Galtaro.Api.Client.Serialization
{
    // These settings fix the default options the context works with. With the camelCase policy, a
    // property named StartTime is written as "startTime". WriteIndented = false emits no line
    // breaks or padding. Default generation mode keeps both metadata and fast-path serialize
    // handlers, which the list types below rely on through their SerializeHandler entries. The
    // JsonSerializable attributes after this one name the root types that callers can pass to the
    // serializer with this context.
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptions(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerAdminSettingsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerAdminOptionsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerCapabilityPayloadDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingTypeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingTypeDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSlotWindowDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.TeamsProviderSettingsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.ZoomProviderSettingsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.GoogleMeetProviderSettingsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingProviderKind))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Nullable<global::Galtaro.Data.Dto.MeetingScheduler.MeetingProviderKind>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingProviderTestResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingTypeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingTypeDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingHostDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingHostDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingSlotDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingSlotDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.InAppCallerTimeZoneDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.InAppCalendarEventRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.PublicBookingResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingOutcome))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::System.String>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingState))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingLinkRequestDto))]
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class MeetingSchedulerJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Cache slot for the bool metadata. It stays null until the Boolean property is first
        // read, and that property is the only code shown that assigns it.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> _Boolean;
        // Some cached types, such as List<DayOfWeek>, DateOnly, TimeOnly and
        // MeetingSlotScheduleDto, are not among the types named on the class attributes, yet each
        // still has its own slot here and is filled the same lazy way.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::System.DayOfWeek>> _ListDayOfWeek;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>> _ListInAppBillingCompanyDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>> _ListInAppBookingSummaryDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>> _ListMeetingHostDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingTypeDto>> _ListMeetingTypeDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingHostDto>> _ListPublicMeetingHostDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingSlotDto>> _ListPublicMeetingSlotDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingTypeDto>> _ListPublicMeetingTypeDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>> _ListCalendarLookupOptionDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::System.String>> _ListString;
        // The DateOnly, DateTime, DateTimeOffset, TimeOnly and Int32 slots each have a separate
        // Nullable<T> partner where one is declared. That is needed because T and Nullable<T> are
        // distinct types to the serializer and each needs its own JsonTypeInfo.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly> _DateOnly;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateOnly>> _NullableDateOnly;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> _DateTime;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset> _DateTimeOffset;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTimeOffset>> _NullableDateTimeOffset;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DayOfWeek> _DayOfWeek;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.TimeOnly> _TimeOnly;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.TimeOnly>> _NullableTimeOnly;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.GoogleMeetProviderSettingsDto> _GoogleMeetProviderSettingsDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto> _InAppBillingCompanyDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingRequestDto> _InAppBookingRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto> _InAppBookingSummaryDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.InAppCalendarEventRequestDto> _InAppCalendarEventRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.InAppCallerTimeZoneDto> _InAppCallerTimeZoneDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingDto> _MeetingBookingDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingLinkRequestDto> _MeetingBookingLinkRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingOutcome> _MeetingBookingOutcome;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingState> _MeetingBookingState;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto> _MeetingHostDto;
        // The enum and its nullable form get separate slots, matching the two attributes that
        // register MeetingProviderKind and Nullable<MeetingProviderKind> as roots.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingProviderKind> _MeetingProviderKind;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::Galtaro.Data.Dto.MeetingScheduler.MeetingProviderKind>> _NullableMeetingProviderKind;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingProviderTestResultDto> _MeetingProviderTestResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerAdminOptionsDto> _MeetingSchedulerAdminOptionsDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerAdminSettingsDto> _MeetingSchedulerAdminSettingsDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerCapabilityPayloadDto> _MeetingSchedulerCapabilityPayloadDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto> _MeetingSchedulerPublicConfigDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSlotScheduleDto> _MeetingSlotScheduleDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSlotWindowDto> _MeetingSlotWindowDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingTypeDto> _MeetingTypeDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.PublicBookingResultDto> _PublicBookingResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingHostDto> _PublicMeetingHostDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingSlotDto> _PublicMeetingSlotDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingTypeDto> _PublicMeetingTypeDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.TeamsProviderSettingsDto> _TeamsProviderSettingsDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.ZoomProviderSettingsDto> _ZoomProviderSettingsDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto> _CalendarLookupOptionDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Int32> _Int32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.Int32>> _NullableInt32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.String> _String;
        // Combines instance, public and non-public flags, so a reflection lookup using it finds
        // instance members of any accessibility but never static ones.
        private const global::System.Reflection.BindingFlags InstanceMemberBindingFlags = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;
        // Typed accessor for bool metadata, shared by every member that needs it. Reading it
        // triggers resolution through Options rather than building the info locally.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Boolean
        {
            // GetTypeInfo returns the non-generic JsonTypeInfo, so the cast is required. The ??=
            // is not atomic: two threads reading at once may both call GetTypeInfo, and the later
            // store wins. Either way the field only ever holds a value obtained from Options.
            get => this._Boolean ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>)this.Options.GetTypeInfo(typeof(bool));
        }
        // Builds bool metadata for the given options. The options passed in, not this.Options, are
        // the ones the new info is bound to.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Create_Boolean(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper reports type info from a runtime custom converter, that info is kept
            // as is and the default path is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> jsonTypeInfo))
            {
                // Default path: bool is a plain JSON value, so value info backed by the built-in
                // Boolean converter is enough and no property or collection metadata is needed.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.BooleanConverter);
            }
            // This runs on both branches, so even converter-supplied info is marked as coming from
            // this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Typed accessor for List<DayOfWeek>. It works the same lazy way as Boolean, keyed by the
        // closed generic list type.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::System.DayOfWeek>> ListDayOfWeek
        {
            get => this._ListDayOfWeek ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::System.DayOfWeek>>)this.Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::System.DayOfWeek>));
        }
        // Builds list metadata for List<DayOfWeek>: converter info if the options supply one,
        // otherwise collection metadata pairing an empty-list factory with the fast-path array
        // writer below.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::System.DayOfWeek>> Create_ListDayOfWeek(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter found at run time replaces the whole collection setup, including the
            // serialize handler, because the default branch is skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::System.DayOfWeek>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::System.DayOfWeek>> jsonTypeInfo))
            {
                // The collection values tell the serializer how to create the list during
                // deserialization and which handler writes it. The polymorphism options object is
                // empty and no type classifier factory is set, so elements are treated as exactly
                // DayOfWeek.
                var collectionInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::System.DayOfWeek>>
                {
                    // A static lambda captures nothing. Each call yields a fresh empty list that
                    // the reader fills one element at a time.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::System.DayOfWeek>(),
                    SerializeHandler = ListDayOfWeekSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The second type argument names the element type, so elements read during
                // deserialization resolve through DayOfWeek metadata.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::System.DayOfWeek>, global::System.DayOfWeek>(options, collectionInfo);
                // NumberHandling is left at its default, so no per-type override is set for this
                // list type.
                jsonTypeInfo.NumberHandling = default;
            }
            // Stamped after either branch, as in Create_Boolean, so the resolver origin is set
            // however the info was built.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Writes a List<DayOfWeek> as a JSON array without going through a converter for the list
        // itself. A null list gives null, an empty list gives [].
        private void ListDayOfWeekSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::System.DayOfWeek> value)
        {
            // The null check comes first because a null list must produce a JSON null token, not
            // an empty array.
            if (value is null)
            {
                // The early return keeps the array start and end tokens from being written around
                // a null.
                writer.WriteNullValue();
                return;
            }

            // Every path that gets past the null check opens exactly one array, and it is closed
            // after the loop.
            writer.WriteStartArray();

            // The index loop reads the list in order, so the JSON array keeps the list's order,
            // duplicates included.
            for (int i = 0; i < value.Count; i++)
            {
                // Each day goes through the serializer with the DayOfWeek metadata property.
                // Unlike the DTO lists, there is no per-element handler here. With the default
                // enum converter, a list holding Monday and Friday is written as [1,5], the enum's
                // numeric values.
                global::System.Text.Json.JsonSerializer.Serialize(writer, value[i], DayOfWeek);
            }

            // Closes the array opened above, leaving the writer balanced for whatever property or
            // value follows.
            writer.WriteEndArray();
        }

        // Typed accessor for List<InAppBillingCompanyDto>, cached on first read like the others.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>> ListInAppBillingCompanyDto
        {
            get => this._ListInAppBillingCompanyDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>>)this.Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>));
        }
        // Builds the billing-company list metadata. It has the same converter-first shape as the
        // DayOfWeek list, with the element type changed.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>> Create_ListInAppBillingCompanyDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime custom converter for this list type, if one is found, takes over and skips
            // the fast-path handler.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>> jsonTypeInfo))
            {
                // Pairs the list factory with ListInAppBillingCompanyDtoSerializeHandler. The
                // empty polymorphism options mean elements are written as the declared DTO type
                // only.
                var collectionInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>>
                {
                    // Used only when reading JSON: a new, empty list is created before the array
                    // items are added.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>(),
                    SerializeHandler = ListInAppBillingCompanyDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The InAppBillingCompanyDto element argument makes deserialization look up that
                // DTO's metadata for each array item.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>, global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto>(options, collectionInfo);
                // No number-handling override is set at this list level.
                jsonTypeInfo.NumberHandling = default;
            }
            // The origin is marked whichever branch produced the info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Writes the billing-company list as a JSON array. A null list becomes null and an empty
        // list becomes [].
        private void ListInAppBillingCompanyDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBillingCompanyDto> value)
        {
            // A null list returns before any array token is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Opens the array that the loop fills and the closing call ends.
            writer.WriteStartArray();

            // The items are written in list order, one after another, each as an object element of
            // the array.
            for (int i = 0; i < value.Count; i++)
            {
                // The element's own serialize handler is called directly on the same writer, not
                // through JsonSerializer, so no per-element type-info lookup happens here.
                InAppBillingCompanyDtoSerializeHandler(writer, value[i]);
            }

            // Ends the array and keeps the writer's nesting depth balanced.
            writer.WriteEndArray();
        }

        // Typed accessor for List<InAppBookingSummaryDto>, resolved through Options on first read
        // and cached after that.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>> ListInAppBookingSummaryDto
        {
            get => this._ListInAppBookingSummaryDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>>)this.Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>));
        }
        // Builds booking-summary list metadata, converter first, following the same two-branch
        // shape as the other list builders.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>> Create_ListInAppBookingSummaryDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter supplied at run time wins and bypasses the handler wiring below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>> jsonTypeInfo))
            {
                // Wires the summary-list factory and its array writer into the collection values,
                // with no type classifier.
                var collectionInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>>
                {
                    // Produces the empty list that deserialization fills with summary items.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>(),
                    SerializeHandler = ListInAppBookingSummaryDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The element type argument routes the reading of each array item to the
                // InAppBookingSummaryDto metadata.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>, global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto>(options, collectionInfo);
                // Number handling gets no override for this list type.
                jsonTypeInfo.NumberHandling = default;
            }
            // Marks this context as the origin, on both branches.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Array writer for booking summaries. A null list is written as null, a list of two
        // summaries as a two-element array.
        private void ListInAppBookingSummaryDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.InAppBookingSummaryDto> value)
        {
            // The null guard must run before WriteStartArray, or a null list would be written as
            // an unbalanced or empty array.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Starts the JSON array for the summaries.
            writer.WriteStartArray();

            // The loop bound is read from Count on each pass, and items are written in index
            // order.
            for (int i = 0; i < value.Count; i++)
            {
                // Delegates each summary to its DTO handler on the shared writer, as the
                // billing-company list does.
                InAppBookingSummaryDtoSerializeHandler(writer, value[i]);
            }

            // Closes the summaries array.
            writer.WriteEndArray();
        }

        // Typed accessor for List<MeetingHostDto>, one of the lists named as a root type on the
        // class attributes.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>> ListMeetingHostDto
        {
            get => this._ListMeetingHostDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>>)this.Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>));
        }
        // Builds host-list metadata: converter info if present, otherwise list metadata with the
        // host array writer.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>> Create_ListMeetingHostDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When a converter is found at run time, the default collection setup below is not
            // built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>> jsonTypeInfo))
            {
                // Collection values for the host list: factory, fast-path writer and empty
                // polymorphism settings.
                var collectionInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>>
                {
                    // Creates the empty host list that deserialization fills.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>(),
                    SerializeHandler = ListMeetingHostDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The MeetingHostDto element type drives how each array item is read.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>, global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto>(options, collectionInfo);
                // No type-level number-handling override is applied.
                jsonTypeInfo.NumberHandling = default;
            }
            // Stamps this context as the origin of the host-list info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Writes hosts as a JSON array, with null and empty lists handled as in the other list
        // writers.
        private void ListMeetingHostDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingHostDto> value)
        {
            // A null host list short-circuits to a JSON null.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Opens the hosts array.
            writer.WriteStartArray();

            // Walks the hosts by index, keeping their order.
            for (int i = 0; i < value.Count; i++)
            {
                // Each host is written by MeetingHostDtoSerializeHandler straight onto the same
                // writer.
                MeetingHostDtoSerializeHandler(writer, value[i]);
            }

            // Closes the hosts array so the writer's depth is back where it started.
            writer.WriteEndArray();
        }

        // Typed accessor for List<MeetingTypeDto>, a root type named on the class attributes.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingTypeDto>> ListMeetingTypeDto
        {
            // As with the other accessors, the cast narrows the non-generic result from Options,
            // and the cached value is reused on every later read.
            get => this._ListMeetingTypeDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingTypeDto>>)this.Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.MeetingTypeDto>));
        }
    }
}
#pragma warning restore CS8618, CS1591, SYSLIB1223, SYSLIB1224
