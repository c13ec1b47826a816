using Galtaro.Data.Dto.Scheduler;
using System.Text.Json;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization{
    public partial class SchedulerJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private void OptimizerBookRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.OptimizerBookRequestDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_calendarId, value.CalendarId);
            writer.WriteNumber(PropName_resourceId, value.ResourceId);
            writer.WriteNumber(PropName_entityId, value.EntityId);
            writer.WritePropertyName(PropName_entityAddressId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EntityAddressId, NullableInt32);
            writer.WriteNumber(PropName_eventTypeId, value.EventTypeId);
            writer.WriteString(PropName_start, value.Start);
            writer.WriteString(PropName_end, value.End);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_notes, value.Notes);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto> OptimizerBookResponseDto
            => _OptimizerBookResponseDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto> Create_OptimizerBookResponseDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto>? jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => OptimizerBookResponseDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = OptimizerBookResponseDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] OptimizerBookResponseDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto)obj).Success,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto)obj).Success = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Success",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto).GetProperty("Success", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto)obj).EventId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto)obj).EventId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto).GetProperty("EventId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int?), global::System.Type.EmptyTypes, modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<int>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto)obj).RemovedOpenSlotEventIds,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto)obj).RemovedOpenSlotEventIds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RemovedOpenSlotEventIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto).GetProperty("RemovedOpenSlotEventIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<int>), global::System.Type.EmptyTypes, modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<int>?>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto)obj).Message,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto)obj).Message = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Message",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto).GetProperty("Message", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            return properties;
        }

        private void OptimizerBookResponseDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteBoolean(PropName_success, value.Success);
            writer.WritePropertyName(PropName_eventId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EventId, NullableInt32);
            writer.WritePropertyName(PropName_removedOpenSlotEventIds);
            ListInt32SerializeHandler(writer, value.RemovedOpenSlotEventIds);
            writer.WriteString(PropName_message, value.Message);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto> OptimizerPointDto
            => _OptimizerPointDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto> Create_OptimizerPointDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto>? jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => OptimizerPointDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = OptimizerPointDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
