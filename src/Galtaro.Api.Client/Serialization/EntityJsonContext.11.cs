/*
 * Holds part of a System.Text.Json serializer context for custom-field DTOs, with two kinds of
 * code. One kind is direct write handlers that emit each DTO as a JSON object field by field. The
 * other is metadata factories that describe how to build an object, get and set its properties,
 * and which write handler to use. Each public type-info property resolves its metadata once
 * through Options and caches it in a backing field. The PropName_ fields hold property names
 * shared across handlers, so PropName_name serves both CustomFieldAdminDto and CustomFieldDto.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.CustomFields;

namespace Galtaro.Api.Client.Serialization;

public partial class EntityJsonContext : JsonSerializerContext
{
/// <summary>
/// Writes a CustomFieldAdminDto as one JSON object with its properties in a fixed order, bypassing
/// per-property metadata.
/// </summary>
private void CustomFieldAdminDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto? value)
        {
            // A null DTO becomes a JSON null literal rather than an empty object, and nothing else
            // is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_caption, value.Caption);
            writer.WriteString(PropName_presentation, value.Presentation);
            writer.WriteNumber(PropName_editorTypeId, value.EditorTypeId);
            writer.WriteBoolean(PropName_limitToList, value.LimitToList);
            writer.WriteBoolean(PropName_isEntity, value.IsEntity);
            writer.WriteBoolean(PropName_isEvent, value.IsEvent);
            writer.WriteBoolean(PropName_isOrderItem, value.IsOrderItem);
            writer.WriteBoolean(PropName_isPet, value.IsPet);
            // Only the name is written here, so the next call must produce exactly one value,
            // because Utf8JsonWriter expects a value right after a property name.
            writer.WritePropertyName(PropName_values);
            IReadOnlyListCustomListFieldValueDtoSerializeHandler(writer, value.Values);
            writer.WriteEndObject();
        }


        /// <summary>
        /// The first access asks Options for the metadata and stores it in _CustomFieldDto, and
        /// later accesses return that same cached instance.
        /// </summary>
        public JsonTypeInfo<CustomFieldDto> CustomFieldDto => _CustomFieldDto ??= (JsonTypeInfo<CustomFieldDto>)Options.GetTypeInfo(typeof(CustomFieldDto));

        /// <summary>
        /// Builds the metadata for CustomFieldDto, unless the options already supply a converter
        /// for the type.
        /// </summary>
        private JsonTypeInfo<CustomFieldDto> Create_CustomFieldDto(JsonSerializerOptions options)
        {
            // When the options carry a custom converter for CustomFieldDto, its type info is used
            // as is and the object description below is skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.CustomFields.CustomFieldDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.CustomFieldDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.CustomFields.CustomFieldDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.CustomFields.CustomFieldDto>
                {
                    // Deserialization always goes through the parameterless constructor and then
                    // sets the properties, since no parameterized creator is given.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.CustomFields.CustomFieldDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CustomFieldDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = CustomFieldDtoSerializeHandler
            ,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Null leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }
            // Both branches mark this context as the origin, so the returned info is tied to this
            // resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns metadata for the three properties, in the order CustomFieldId, Name,
        /// EditorTypeId, and each entry pairs a static getter and setter with reflection data for
        /// attributes.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CustomFieldDtoPropInit(JsonSerializerOptions options)
        {
            // The size must match the number of entries filled below, and a slot left unset would
            // stay null in the returned array.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.CustomFields.CustomFieldDto)obj).CustomFieldId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.CustomFields.CustomFieldDto)obj).CustomFieldId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CustomFieldId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldDto).GetProperty("CustomFieldId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),

            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.CustomFields.CustomFieldDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.CustomFields.CustomFieldDto)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldDto).GetProperty("Name", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),

            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Both flags declare Name non-nullable, and the library enforces this only when the
            // options enable respecting nullable annotations, in which case a null read or write
            // throws.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.CustomFields.CustomFieldDto)obj).EditorTypeId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.CustomFields.CustomFieldDto)obj).EditorTypeId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EditorTypeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldDto).GetProperty("EditorTypeId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),

            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

/// <summary>
/// Writes CustomFieldDto in the same shape as the metadata above, as the numbers customFieldId and
/// editorTypeId with the string name between them.
/// </summary>
private void CustomFieldDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.CustomFields.CustomFieldDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_customFieldId, value.CustomFieldId);
            // A null Name is written as JSON null by WriteString, not as an empty string.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteNumber(PropName_editorTypeId, value.EditorTypeId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Caches CustomFieldLinkDto metadata the same way, where the ??= assignment keeps later
        /// reads from going back to Options.
        /// </summary>
        public JsonTypeInfo<CustomFieldLinkDto> CustomFieldLinkDto => _CustomFieldLinkDto ??= (JsonTypeInfo<CustomFieldLinkDto>)Options.GetTypeInfo(typeof(CustomFieldLinkDto));

        private JsonTypeInfo<CustomFieldLinkDto> Create_CustomFieldLinkDto(JsonSerializerOptions options)
        {
            // The flow is the same as for CustomFieldDto, where an existing runtime converter wins
            // over the object description.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CustomFieldLinkDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = CustomFieldLinkDtoSerializeHandler
            ,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Set after either branch, so converter-backed info is also attributed to this
            // context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
}
