#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS8597
#pragma warning disable SYSLIB1104
#pragma warning disable SYSLIB1223


namespace Galtaro.Api.Client.Serialization
{
    public partial class RecurringJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        #region Metadata factories

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] RecurringEventRoleDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto)obj).Id ,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto)obj).Id = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto)obj).EventRoleId ,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto)obj).EventRoleId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EventRoleId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto).GetProperty("EventRoleId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto)obj).EventRoleName ,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto)obj).EventRoleName = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EventRoleName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto).GetProperty("EventRoleName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Entities.EntityLiteDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto)obj).Entity ,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto)obj).Entity = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Entity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto).GetProperty("Entity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Entities.EntityLiteDto>(options, info3);
            return properties;
        }
        private void RecurringEventRoleDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Recurring.RecurringEventRoleDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_eventRoleId, value.EventRoleId);
            writer.WriteString(PropName_eventRoleName, value.EventRoleName);
            writer.WritePropertyName(PropName_entity);
            EntityLiteDtoSerializeHandler(writer, value.Entity);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The <cref>JsonTypeInfo</cref> representation for
        /// <cref>Galtaro.Data.Dto.Recurring.RecurringHistoryDto</cref>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto> RecurringHistoryDto => _RecurringHistoryDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto> Create_RecurringHistoryDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => RecurringHistoryDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = RecurringHistoryDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;

            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] RecurringHistoryDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto)obj).Id ,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto)obj).Id = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto)obj).ScheduledDate ,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto)obj).ScheduledDate = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ScheduledDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto).GetProperty("ScheduledDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.DateOnly), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto)obj).ActualDate ,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto)obj).ActualDate = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ActualDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto).GetProperty("ActualDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.DateOnly), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto)obj).StatusMessage ,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto)obj).StatusMessage = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "StatusMessage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto).GetProperty("StatusMessage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            return properties;
        }
        private void RecurringHistoryDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Recurring.RecurringHistoryDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WritePropertyName(PropName_scheduledDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ScheduledDate, DateOnly);
            writer.WritePropertyName(PropName_actualDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ActualDate, DateOnly);
            writer.WriteString(PropName_statusMessage, value.StatusMessage);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The <cref>JsonTypeInfo</cref> representation for
        /// <cref>Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto</cref>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto> RecurringOrderConfigDto => _RecurringOrderConfigDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto> Create_RecurringOrderConfigDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => RecurringOrderConfigDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = RecurringOrderConfigDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;

            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        #endregion
    }
}
#pragma warning restore CS0162
#pragma warning restore CS0219
#pragma warning restore CS8597
#pragma warning restore SYSLIB1104
#pragma warning restore SYSLIB1223
