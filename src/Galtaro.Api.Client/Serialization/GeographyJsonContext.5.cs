/*
 * Supplies System.Text.Json metadata for three DTO types in the geography namespace: property
 * metadata for GoogleApiTestDto, and type info plus property metadata for GoogleKeyTestRequestDto
 * and GoogleKeyTestResultDto. A public type-info property caches the JsonTypeInfo it gets from
 * Options.GetTypeInfo. Options.GetTypeInfo resolves through this context to a Create_ method. That
 * method either defers to a runtime converter or builds object metadata. The object metadata
 * points to a PropInit method, which builds the property array only when the metadata is first
 * needed. It also points to a SerializeHandler that writes the object directly, using the
 * context's PropName_ encoded names.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Api.Client.Serialization
{
    public partial class GeographyJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver

    {
        /// <summary>
        /// Builds the six property descriptors for GoogleApiTestDto. Slots 0 to 5 hold Name,
        /// UsedFor, State, Message, GoogleDetail and IsLegacy, the same order the serialize handler
        /// writes them in. The array length must equal the number of slots filled: a larger array
        /// leaves a null entry, and a smaller one throws IndexOutOfRangeException.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GoogleApiTestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length of 6 has to change together with the info blocks below whenever a
            // property is added or removed.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];

            // Converter is null, so the string converter comes from options. JsonPropertyName is
            // null, so PropertyName is the name used, subject to any naming policy in options. The
            // setter writes through the __set_GoogleApiTestDto_Name helper instead of assigning
            // directly.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj).Name,
                Setter = static (obj, value) => __set_GoogleApiTestDto_Name((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            var property0 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // These flags mark the property as non-nullable for both reading and writing. They
            // only take effect when options enforce nullable annotations; in that case a null read
            // or written raises a JsonException.
            property0.IsGetNullable = false;
            property0.IsSetNullable = false;

            properties[0] = property0;

            // Same pattern as Name, for UsedFor in slot 1.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj).UsedFor,
                Setter = static (obj, value) => __set_GoogleApiTestDto_UsedFor((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "UsedFor",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto).GetProperty("UsedFor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            var property1 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            property1.IsGetNullable = false;
            property1.IsSetNullable = false;

            properties[1] = property1;

            // Same pattern for State in slot 2.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj).State,
                Setter = static (obj, value) => __set_GoogleApiTestDto_State((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "State",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto).GetProperty("State", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            var property2 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            property2.IsGetNullable = false;
            property2.IsSetNullable = false;

            properties[2] = property2;

            // Same pattern for Message in slot 3.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj).Message,
                Setter = static (obj, value) => __set_GoogleApiTestDto_Message((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Message",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto).GetProperty("Message", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            var property3 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            property3.IsGetNullable = false;
            property3.IsSetNullable = false;

            properties[3] = property3;

            // Same pattern for GoogleDetail in slot 4.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj).GoogleDetail,
                Setter = static (obj, value) => __set_GoogleApiTestDto_GoogleDetail((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "GoogleDetail",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto).GetProperty("GoogleDetail", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            var property4 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            property4.IsGetNullable = false;
            property4.IsSetNullable = false;

            properties[4] = property4;

            // IsLegacy is a bool, so the value type is bool instead of string, and the reflection
            // lookup below matches typeof(bool).
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj).IsLegacy,
                Setter = static (obj, value) => __set_GoogleApiTestDto_IsLegacy((global::Galtaro.Data.Dto.Geography.GoogleApiTestDto)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsLegacy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.GoogleApiTestDto).GetProperty("IsLegacy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // No nullability flags are set here, because a bool value can never be null.
            var property5 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            properties[5] = property5;

            return properties;
        }

        /// <summary>
        /// Fast writer for GoogleApiTestDto. A null instance becomes the JSON literal null.
        /// Otherwise it writes one object with the five strings and then the bool, in PropInit
        /// order. Each name is a precomputed PropName_ value, so no name is encoded or run through
        /// a naming policy at write time.
        /// </summary>
        private void GoogleApiTestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Geography.GoogleApiTestDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // When a string property is null, Utf8JsonWriter.WriteString writes a JSON null for
            // that member; the member is not left out.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_usedFor, value.UsedFor);
            writer.WriteString(PropName_state, value.State);
            writer.WriteString(PropName_message, value.Message);
            writer.WriteString(PropName_googleDetail, value.GoogleDetail);
            // WriteBoolean writes the literal true or false, never a quoted string.
            writer.WriteBoolean(PropName_isLegacy, value.IsLegacy);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The type info is cached in _GoogleKeyTestRequestDto on first access. The assignment is
        /// not locked, so two threads on a first access may both call GetTypeInfo, and the later
        /// assignment wins.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto> GoogleKeyTestRequestDto
        {
            get => _GoogleKeyTestRequestDto ?? (_GoogleKeyTestRequestDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto)));
        }
        /// <summary>
        /// If options supply a converter for GoogleKeyTestRequestDto at runtime,
        /// TryGetTypeInfoForRuntimeCustomConverter returns type info built around that converter,
        /// and the object metadata below is skipped. Otherwise the metadata is built from the
        /// parameterless constructor and the property initializer.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto> Create_GoogleKeyTestRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto>? jsonTypeInfo))                {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto>
                {
                    // Deserialization creates the instance with the parameterless constructor and
                    // then fills ApiKey through its setter, since no parameterized constructor
                    // creator is given.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => GoogleKeyTestRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = GoogleKeyTestRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Resets number handling to default so that no number-handling attribute affects
                // this type.
                jsonTypeInfo.NumberHandling = default;
            }
            // Set in both branches, so the type info, whether converter-based or object-based,
            // reports this context as its source resolver.
            jsonTypeInfo.OriginatingResolver = this;

            return jsonTypeInfo;
        }
        /// <summary>
        /// GoogleKeyTestRequestDto has a single property, so the array has length 1 and only slot 0
        /// is filled.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GoogleKeyTestRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            // ApiKey is a string with no custom converter or name override. Its value goes through
            // the __set_GoogleKeyTestRequestDto_ApiKey helper on read.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto)obj).ApiKey,
                Setter = static (obj, value) => __set_GoogleKeyTestRequestDto_ApiKey((global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ApiKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto).GetProperty("ApiKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            var property0 = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // As with the other string properties, ApiKey is marked non-nullable for both get and
            // set.
            property0.IsGetNullable = false;
            property0.IsSetNullable = false;

            properties[0] = property0;

            return properties;
        }

        /// <summary>
        /// Writes null for a null instance. Otherwise it writes an object with the single ApiKey
        /// member under the precomputed PropName_apiKey name, and a null ApiKey is written as a
        /// JSON null.
        /// </summary>
        private void GoogleKeyTestRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Geography.GoogleKeyTestRequestDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteString(PropName_apiKey, value.ApiKey);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Same caching pattern as GoogleKeyTestRequestDto, backed by _GoogleKeyTestResultDto.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GoogleKeyTestResultDto> GoogleKeyTestResultDto
        {
            get => _GoogleKeyTestResultDto ?? (_GoogleKeyTestResultDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GoogleKeyTestResultDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Geography.GoogleKeyTestResultDto)));
        }
        /// <summary>
        /// Builds type info for GoogleKeyTestResultDto in the same two ways as
        /// Create_GoogleKeyTestRequestDto. The property array comes from
        /// GoogleKeyTestResultDtoPropInit, and writing goes through
        /// GoogleKeyTestResultDtoSerializeHandler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GoogleKeyTestResultDto> Create_GoogleKeyTestResultDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Geography.GoogleKeyTestResultDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GoogleKeyTestResultDto>? jsonTypeInfo))                {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Geography.GoogleKeyTestResultDto>
                {
                    // The result DTO is also created through its parameterless constructor before
                    // its properties are set.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Geography.GoogleKeyTestResultDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => GoogleKeyTestResultDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.GoogleKeyTestResultDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = GoogleKeyTestResultDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // Binds the result DTO's object metadata to options, with the property array still
                // deferred until first use.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            // Ties the result type info to this context, as in the request path.
            jsonTypeInfo.OriginatingResolver = this;

            return jsonTypeInfo;
        }
    }
}
