#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS8073 // Condition always false
#pragma warning disable IL2026 // suppress warnings about use of MakeGenericMethod
#pragma warning disable IL3050 // suppress warnings about use of MakeGenericMethod
namespace Galtaro.Api.Client.Serialization
{
    public partial class SchedulerJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto> Create_SchedulerAppointmentRoleDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SchedulerAppointmentRoleDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto).GetConstructor(
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        null,
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    SerializeHandler = SchedulerAppointmentRoleDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SchedulerAppointmentRoleDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto)obj).RoleName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto)obj).RoleName = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RoleName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto).GetProperty("RoleName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto)obj).EntityName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto)obj).EntityName = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto).GetProperty("EntityName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto)obj).EntityId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto)obj).EntityId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        private void SchedulerAppointmentRoleDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_roleName, value.RoleName);
            writer.WriteString(PropName_entityName, value.EntityName);
            writer.WriteNumber(PropName_entityId, value.EntityId);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto> SchedulerAppointmentSaveDto => _SchedulerAppointmentSaveDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto> Create_SchedulerAppointmentSaveDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SchedulerAppointmentSaveDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto).GetConstructor(
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        null,
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    SerializeHandler = SchedulerAppointmentSaveDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS0219
#pragma warning restore CS8073
#pragma warning restore IL2026
#pragma warning restore IL3050
