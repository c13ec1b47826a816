namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.Buffers.Text;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.Maintenance;
    
    public partial class LookupAdminJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto> Create_ScheduleGroupPostalCodeDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto>
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto(),
                    PropertyMetadataInitializer = _ => ScheduleGroupPostalCodeDtoPropInit(options),
                    NumberHandling = default,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes),
                    SerializeHandler = ScheduleGroupPostalCodeDtoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto>(options, objectInfo);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] ScheduleGroupPostalCodeDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[8];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).PostalCode,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).PostalCode = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PostalCode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto).GetProperty("PostalCode", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Sunday,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Sunday = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Sunday",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto).GetProperty("Sunday", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info1);

            var info2 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Monday,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Monday = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Monday",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto).GetProperty("Monday", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);

            var info3 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Tuesday,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Tuesday = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Tuesday",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto).GetProperty("Tuesday", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

            var info4 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Wednesday,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Wednesday = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Wednesday",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto).GetProperty("Wednesday", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);

            var info5 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Thursday,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Thursday = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Thursday",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto).GetProperty("Thursday", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);

            var info6 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Friday,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Friday = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Friday",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto).GetProperty("Friday", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);

            var info7 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Saturday,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto)obj).Saturday = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Saturday",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto).GetProperty("Saturday", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info7);

            return properties;
        }
        // Intentionally not a static method because we create a delegate to it. Invoking delegates to instance
        // methods is almost as fast as virtual calls. Static methods need to go through a shuffle thunk.
        private void ScheduleGroupPostalCodeDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Maintenance.ScheduleGroupPostalCodeDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteString(PropName_postalCode, value.PostalCode);
            writer.WriteBoolean(PropName_sunday, value.Sunday);
            writer.WriteBoolean(PropName_monday, value.Monday);
            writer.WriteBoolean(PropName_tuesday, value.Tuesday);
            writer.WriteBoolean(PropName_wednesday, value.Wednesday);
            writer.WriteBoolean(PropName_thursday, value.Thursday);
            writer.WriteBoolean(PropName_friday, value.Friday);
            writer.WriteBoolean(PropName_saturday, value.Saturday);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines how to serialize and deserialize values of type <see cref="global::Galtaro.Data.Dto.Maintenance.SkillDto"/>.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Maintenance.SkillDto> SkillDto
        {
            get => _SkillDto ?? (_SkillDto = (JsonTypeInfo<global::Galtaro.Data.Dto.Maintenance.SkillDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Maintenance.SkillDto)));
        }
    }
}
