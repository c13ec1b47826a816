#pragma warning disable
namespace Galtaro.Shell.Services.Hub
{
    using System;
    using System.Reflection;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Events;

    public partial class HubJsonContext : JsonSerializerContext
    {
        private static JsonPropertyInfo[] AdvancedSearchReadyDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto)obj).Token,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto)obj).Token = value!,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Token",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto).GetProperty("Token", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, typeof(string), Array.Empty<Type>(), modifiers: null)
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto)obj).TotalCount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto)obj).TotalCount = value!,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "TotalCount",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto).GetProperty("TotalCount", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, typeof(int), Array.Empty<Type>(), modifiers: null)
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto)obj).Success,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto)obj).Success = value!,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Success",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto).GetProperty("Success", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, typeof(bool), Array.Empty<Type>(), modifiers: null)
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        private void AdvancedSearchReadyDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchReadyDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteString(PropName_token, value.Token);
            writer.WriteNumber(PropName_totalCount, value.TotalCount);
            writer.WriteBoolean(PropName_success, value.Success);

            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventCategoryDto> EventCategoryDto
        {
            get => _EventCategoryDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventCategoryDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Events.EventCategoryDto));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventCategoryDto> Create_EventCategoryDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Events.EventCategoryDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventCategoryDto>? jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Events.EventCategoryDto>
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Events.EventCategoryDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EventCategoryDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Events.EventCategoryDto).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = EventCategoryDtoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Events.EventCategoryDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] EventCategoryDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Events.EventCategoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Events.EventCategoryDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Events.EventCategoryDto)obj).Id = value!,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Events.EventCategoryDto).GetProperty("Id", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, typeof(int), Array.Empty<Type>(), modifiers: null)
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Events.EventCategoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Events.EventCategoryDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Events.EventCategoryDto)obj).Name = value!,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Events.EventCategoryDto).GetProperty("Name", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, typeof(string), Array.Empty<Type>(), modifiers: null)
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        private void EventCategoryDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Events.EventCategoryDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);

            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventEntityDto> EventEntityDto
        {
            get => _EventEntityDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventEntityDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Events.EventEntityDto));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventEntityDto> Create_EventEntityDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Events.EventEntityDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventEntityDto>? jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Events.EventEntityDto>
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Events.EventEntityDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EventEntityDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Events.EventEntityDto).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = EventEntityDtoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Events.EventEntityDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] EventEntityDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[4];
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Events.EventEntityDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Events.EventEntityDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Events.EventEntityDto)obj).Id = value!,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Events.EventEntityDto).GetProperty("Id", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, typeof(int), Array.Empty<Type>(), modifiers: null)
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Events.EventEntityDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Events.EventEntityDto)obj).EventId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Events.EventEntityDto)obj).EventId = value!,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "EventId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Events.EventEntityDto).GetProperty("EventId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, typeof(int), Array.Empty<Type>(), modifiers: null)
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Events.EventRoleDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Events.EventEntityDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Events.EventEntityDto)obj).EventRole,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Events.EventEntityDto)obj).EventRole = value!,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "EventRole",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Events.EventEntityDto).GetProperty("EventRole", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, typeof(global::Galtaro.Data.Dto.Events.EventRoleDto), Array.Empty<Type>(), modifiers: null)
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Entities.EntityLiteDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Events.EventEntityDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Events.EventEntityDto)obj).Entity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Events.EventEntityDto)obj).Entity = value!,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Entity",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Events.EventEntityDto).GetProperty("Entity", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto), Array.Empty<Type>(), modifiers: null)
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            return properties;
        }

        private void EventEntityDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Events.EventEntityDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_eventId, value.EventId);
            writer.WritePropertyName(PropName_eventRole);
            EventRoleDtoSerializeHandler(writer, value.EventRole);
            writer.WritePropertyName(PropName_entity);
            EntityLiteDtoSerializeHandler(writer, value.Entity);

            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventInformationDto> EventInformationDto
        {
            get => _EventInformationDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventInformationDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Events.EventInformationDto));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventInformationDto> Create_EventInformationDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Events.EventInformationDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventInformationDto>? jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Events.EventInformationDto>
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Events.EventInformationDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EventInformationDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Events.EventInformationDto).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = EventInformationDtoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Events.EventInformationDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
