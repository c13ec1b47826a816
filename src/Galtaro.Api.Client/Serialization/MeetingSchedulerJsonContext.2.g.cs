namespace Galtaro.Api.Client.Serialization
{
    using global::System.Text.Json.Serialization;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::Galtaro.Data.Dto.MeetingScheduler;
    using global::Galtaro.Data.Dto.Scheduler;

    /// <remarks>
    /// This source code was produced by the <see href="https://www.nuget.org/packages/System.Text.Json">System.Text.Json source generator</see>.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(
        GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default,
        PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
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
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<string>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingState))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingBookingLinkRequestDto))]
    public partial class MeetingSchedulerJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private void MeetingSchedulerCapabilityPayloadDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerCapabilityPayloadDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_publicBookingId, value.PublicBookingId);
            writer.WriteNumber(PropName_employeeEventRoleId, value.EmployeeEventRoleId);
            writer.WriteNumber(PropName_contactEventRoleId, value.ContactEventRoleId);
            writer.WriteNumber(PropName_needsReviewEventStatusId, value.NeedsReviewEventStatusId);
            writer.WriteNumber(PropName_pendingApprovalEventStatusId, value.PendingApprovalEventStatusId);
            writer.WriteNumber(PropName_defaultPaddingBeforeMinutes, value.DefaultPaddingBeforeMinutes);
            writer.WriteNumber(PropName_defaultPaddingAfterMinutes, value.DefaultPaddingAfterMinutes);
            writer.WriteNumber(PropName_meetingLinkCustomFieldId, value.MeetingLinkCustomFieldId);
            writer.WriteNumber(PropName_meetingProviderCustomFieldId, value.MeetingProviderCustomFieldId);
            writer.WriteNumber(PropName_externalMeetingIdCustomFieldId, value.ExternalMeetingIdCustomFieldId);
            writer.WritePropertyName(PropName_hosts);
            ListMeetingHostDtoSerializeHandler(writer, value.Hosts);
            writer.WritePropertyName(PropName_meetingTypes);
            ListMeetingTypeDtoSerializeHandler(writer, value.MeetingTypes);
            writer.WritePropertyName(PropName_slotWindow);
            MeetingSlotWindowDtoSerializeHandler(writer, value.SlotWindow);
            writer.WriteString(PropName_announcement, value.Announcement);
            writer.WritePropertyName(PropName_announcementShowFrom);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.AnnouncementShowFrom, NullableDateOnly);
            writer.WritePropertyName(PropName_announcementShowUntil);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.AnnouncementShowUntil, NullableDateOnly);
            writer.WritePropertyName(PropName_slotSchedule);
            MeetingSlotScheduleDtoSerializeHandler(writer, value.SlotSchedule);
            writer.WritePropertyName(PropName_teams);
            TeamsProviderSettingsDtoSerializeHandler(writer, value.Teams);
            writer.WritePropertyName(PropName_zoom);
            ZoomProviderSettingsDtoSerializeHandler(writer, value.Zoom);
            writer.WritePropertyName(PropName_googleMeet);
            GoogleMeetProviderSettingsDtoSerializeHandler(writer, value.GoogleMeet);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
#pragma warning disable SYSLIB1223 // Type and its ancestors have multiple JsonConverterAttributes
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto> MeetingSchedulerPublicConfigDto
#pragma warning restore SYSLIB1223 // Type and its ancestors have multiple JsonConverterAttributes
        {
            get => field ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto));
        }

#pragma warning disable SYSLIB1223 // Type and its ancestors have multiple JsonConverterAttributes
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto> Create_MeetingSchedulerPublicConfigDto(global::System.Text.Json.JsonSerializerOptions options)
#pragma warning restore SYSLIB1223 // Type and its ancestors have multiple JsonConverterAttributes
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MeetingSchedulerPublicConfigDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = MeetingSchedulerPublicConfigDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

#pragma warning disable SYSLIB1223 // Type and its ancestors have multiple JsonConverterAttributes
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MeetingSchedulerPublicConfigDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
#pragma warning restore SYSLIB1223 // Type and its ancestors have multiple JsonConverterAttributes
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).TenantName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).TenantName = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TenantName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto).GetProperty("TenantName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).TimeZoneId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).TimeZoneId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TimeZoneId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto).GetProperty("TimeZoneId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).MinLeadMinutes,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).MinLeadMinutes = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinLeadMinutes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto).GetProperty("MinLeadMinutes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).MaxDaysAhead,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).MaxDaysAhead = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxDaysAhead",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto).GetProperty("MaxDaysAhead", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).ShowWeekends,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).ShowWeekends = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ShowWeekends",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto).GetProperty("ShowWeekends", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).Announcement,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).Announcement = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Announcement",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto).GetProperty("Announcement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingTypeDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).MeetingTypes,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).MeetingTypes = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MeetingTypes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto).GetProperty("MeetingTypes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingTypeDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingTypeDto>>(options, info6);
            properties[6].IsGetNullable = false;
            properties[6].IsSetNullable = false;

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingHostDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).Hosts,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto)obj).Hosts = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Hosts",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto).GetProperty("Hosts", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingHostDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.MeetingScheduler.PublicMeetingHostDto>>(options, info7);
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;

            return properties;
        }

        private void MeetingSchedulerPublicConfigDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.MeetingScheduler.MeetingSchedulerPublicConfigDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_tenantName, value.TenantName);
            writer.WriteString(PropName_timeZoneId, value.TimeZoneId);
            writer.WriteNumber(PropName_minLeadMinutes, value.MinLeadMinutes);
            writer.WriteNumber(PropName_maxDaysAhead, value.MaxDaysAhead);
            writer.WriteBoolean(PropName_showWeekends, value.ShowWeekends);
            writer.WriteString(PropName_announcement, value.Announcement);
            writer.WritePropertyName(PropName_meetingTypes);
            ListPublicMeetingTypeDtoSerializeHandler(writer, value.MeetingTypes);
            writer.WritePropertyName(PropName_hosts);
            ListPublicMeetingHostDtoSerializeHandler(writer, value.Hosts);
            writer.WriteEndObject();
        }
    }
}
