/*
 * Writes a ResourceDto as a JSON object property by property, and supplies cached JSON type
 * metadata for SchedulerAppointmentDto. The public property looks the metadata up through Options
 * once and keeps it in a field. Create_SchedulerAppointmentDto takes the metadata from a custom
 * converter when the options register one. Otherwise it describes the type itself: a parameterless
 * creator, property metadata built on first use, and SchedulerAppointmentDtoSerializeHandler for
 * writing. On both paths it marks this context as the metadata's originating resolver.
 */
#pragma warning disable CS1591
#nullable enable

namespace Galtaro.Api.Client.Serialization
{
    public partial class SchedulerJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private void ResourceDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.ResourceDto? value)
        {
            // A null DTO is written as a JSON null literal, not as an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_fileAs, value.FileAs);
            writer.WriteString(PropName_color, value.Color);
            // Only the name is written here, because the array handler writes just the value that
            // follows it.
            writer.WritePropertyName(PropName_companyIds);
            Int32ArraySerializeHandler(writer, value.CompanyIds);
            writer.WritePropertyName(PropName_startLatitude);
            // Nullable coordinates go through the NullableDouble metadata, so a missing latitude
            // or longitude is written as null instead of a number.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartLatitude, NullableDouble);
            writer.WritePropertyName(PropName_startLongitude);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartLongitude, NullableDouble);
            writer.WriteString(PropName_timeZoneId, value.TimeZoneId);
            writer.WriteEndObject();
        }

        /// <summary>Defines the source generated JSON serialization contract metadata for a given type.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto> SchedulerAppointmentDto
        {
            // The ??= caches the first lookup, so later reads skip GetTypeInfo. The cast requires
            // the options to return metadata typed for exactly SchedulerAppointmentDto.
            get => _SchedulerAppointmentDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto> Create_SchedulerAppointmentDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options hold a custom converter for this type, its metadata is used and the
            // object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SchedulerAppointmentDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = SchedulerAppointmentDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>(options, objectInfo);
                // Null sets no number handling for this type, so the setting from the options
                // applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs on both paths, so even converter-based metadata names this context as its
            // resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS1591
