/*
 * Supplies System.Text.Json metadata for two event data types so they can be read and written
 * without runtime reflection over their members. For the status-update type, one method describes
 * its four nullable Boolean properties to the serializer, and a second method writes an instance
 * straight to a Utf8JsonWriter. For the event-type type, a cached property hands out its type
 * info, and a factory method builds that info when the options first ask for it.
 * Nullable-annotation warning CS8669 is turned off here and turned back on after the namespace.
 */
#pragma warning disable CS8669

namespace Galtaro.Api.Client.Serialization
{
    public partial class EventJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Called when the serializer first needs the property list for the status-update type. The
        /// array's slot order (complete, confirmed, tentative, cancelled) matches the order that
        /// the write handler below emits.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EventStatusUpdateDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length is fixed at four to match the four entries filled below, so adding a
            // property means raising this count as well.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];
            // Each entry gives the library static getter and setter lambdas that cast the boxed
            // object back to the DTO, so reading and writing never use reflection.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Events.EventStatusUpdateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Events.EventStatusUpdateDto)obj).IsComplete,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Events.EventStatusUpdateDto)obj).IsComplete = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsComplete",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Events.EventStatusUpdateDto).GetProperty("IsComplete", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null)
            };
            // CreatePropertyInfo binds the plain value bag to these options and returns the live
            // metadata that the library uses.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Events.EventStatusUpdateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Events.EventStatusUpdateDto)obj).IsConfirmed,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Events.EventStatusUpdateDto)obj).IsConfirmed = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsConfirmed",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Events.EventStatusUpdateDto).GetProperty("IsConfirmed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Events.EventStatusUpdateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Events.EventStatusUpdateDto)obj).IsTentative,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Events.EventStatusUpdateDto)obj).IsTentative = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsTentative",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Events.EventStatusUpdateDto).GetProperty("IsTentative", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Events.EventStatusUpdateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Events.EventStatusUpdateDto)obj).IsCancelled,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Events.EventStatusUpdateDto)obj).IsCancelled = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsCancelled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Events.EventStatusUpdateDto).GetProperty("IsCancelled", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // The caller receives a fully populated array, and no slot is left null.
            return properties;
        }
        /// <summary>
        /// Writes an instance as one JSON object, using the key names held in the PropName_ fields
        /// rather than the PropertyName values above. For example, a DTO where only IsConfirmed is
        /// true comes out as an object with four keys: true for the confirmed key and JSON null for
        /// the other three.
        /// </summary>
        private void EventStatusUpdateDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Events.EventStatusUpdateDto value)
        {
            // A null DTO becomes a JSON null literal instead of an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_isComplete);
            // All four calls go through the shared NullableBoolean type info, so an unset value is
            // written as null and never omitted, whatever ignore conditions the options carry.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.IsComplete, NullableBoolean);
            writer.WritePropertyName(PropName_isConfirmed);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.IsConfirmed, NullableBoolean);
            writer.WritePropertyName(PropName_isTentative);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.IsTentative, NullableBoolean);
            writer.WritePropertyName(PropName_isCancelled);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.IsCancelled, NullableBoolean);
            // Each property is written unconditionally, so the output always holds exactly these
            // four keys in this order.
            writer.WriteEndObject();
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventTypeDto> EventTypeDto
        {
            // The first read asks the context's Options for the info and stores it in the backing
            // field; later reads return the stored instance without another lookup.
            get => _EventTypeDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventTypeDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Events.EventTypeDto));
        }

        /// <summary>
        /// Builds the metadata for the event-type DTO when the options resolve that type.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventTypeDto> Create_EventTypeDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If these options carry a converter that applies to this type, that converter's type
            // info is used and none of the object description below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Events.EventTypeDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Events.EventTypeDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Events.EventTypeDto>
                {
                    // Instances are created through the public parameterless constructor, and the
                    // null parameterized creator means the library never binds JSON values to
                    // constructor arguments.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Events.EventTypeDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EventTypeDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Events.EventTypeDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = EventTypeDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Events.EventTypeDto>(options, objectInfo);
                // A null value means no per-type number handling is set here, so the options'
                // default governs.
                jsonTypeInfo.NumberHandling = null;
            }
            // Both branches mark this context as the source of the info before returning it,
            // including the info from a custom converter.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS8669
