/*
 * Supplies System.Text.Json serialization metadata for two inventory DTOs as part of a partial
 * JSON serializer context. Each type has a public cached accessor that asks the context's Options
 * for its JsonTypeInfo, and a Create_ method that builds that metadata from a parameterless
 * constructor, a property-initializer list and a direct write handler. For the selection DTO, the
 * property list feeds the general metadata-driven serializer and deserializer, while the handler
 * writes the same three values straight to a Utf8JsonWriter. Each JsonTypeInfo a Create_ method
 * returns is tagged with this context as its originating resolver.
 */
using System;
using System.Buffers.Text;
using System.CodeDom.Compiler;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Enums;
using Galtaro.Data.Dto.Inventory.Requests;

namespace Galtaro.Api.Client.Serialization
{
    public partial class InventoryJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Resolves once through Options.GetTypeInfo and stores the result in the backing field, so
        /// later reads skip the lookup. The cast to the generic JsonTypeInfo throws
        /// InvalidCastException if the options resolve this type to metadata of another type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto> InventoryDiscrepancySelectionDto =>
            _InventoryDiscrepancySelectionDto ?? (_InventoryDiscrepancySelectionDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto)));

        /// <summary>
        /// Builds the metadata for the selection DTO against the given options. When the helper for
        /// runtime custom converters supplies type info, that result is used as is and the object
        /// description below is skipped.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto> Create_InventoryDiscrepancySelectionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto> jsonTypeInfo))
            {
                // Deserialization goes through ObjectCreator: it creates an empty instance with
                // the parameterless constructor and then assigns each property through its Setter.
                // The constructor-parameter entries stay null because no parameterized constructor
                // is used. The property initializer ignores its argument and captures options, so
                // the property list is built against the same options passed in here. Reflection
                // for constructor attributes runs only if the factory is invoked.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => InventoryDiscrepancySelectionDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = InventoryDiscrepancySelectionDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // CreateObjectInfo combines the options with this description into the typed
                // JsonTypeInfo; nothing is serialized at this point.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>(options, objectInfo);
                // A null NumberHandling leaves number reading and writing for this type to the
                // options and any per-property settings.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so type info obtained from the custom-converter helper is also
            // attributed to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns a fresh array of three property descriptors in the order Bucket, ProductId,
        /// SerialNumber. Metadata-driven serialization writes the properties in this order.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] InventoryDiscrepancySelectionDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] props =
            [
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Inventory.Enums.InventoryDiscrepancyBucketEnum>
                {
                    // A null Converter means the enum converter comes from the options for the
                    // property's type, so whether Bucket appears as a number or a name depends on
                    // those options. JsonPropertyName is null, so the JSON name is derived from
                    // "Bucket" through any naming policy in the options.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto)obj).Bucket,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto)obj).Bucket = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Bucket",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto).GetProperty("Bucket", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Galtaro.Data.Dto.Inventory.Enums.InventoryDiscrepancyBucketEnum), global::System.Array.Empty<global::System.Type>(), modifiers: null)
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
                {
                    // ProductId is a non-nullable int, so reading a JSON null for it raises a
                    // JsonException rather than leaving zero. A null IgnoreCondition leaves
                    // skipping rules to the options.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto)obj).ProductId,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto)obj).ProductId = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "ProductId",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null)
                }),
                global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
                {
                    // SerialNumber is a string that may be null. It has no converter or ignore
                    // condition of its own, so the options decide whether a null value is written
                    // or skipped on the metadata path.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto)obj).SerialNumber,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto)obj).SerialNumber = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "SerialNumber",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto).GetProperty("SerialNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null)
                })
            ];

            return props;
        }

        /// <summary>
        /// Writes the DTO directly without consulting the property array. All three properties are
        /// always written, in the same order as the property list, with names taken from the
        /// PropName_ fields.
        /// </summary>
        private void InventoryDiscrepancySelectionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto? value)
        {
            // A null DTO becomes the JSON literal null instead of an object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_bucket);
            // The enum value is handed to the serializer with this context's
            // InventoryDiscrepancyBucketEnum type info, so its format follows that metadata rather
            // than a fixed numeric write.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Bucket, InventoryDiscrepancyBucketEnum);
            // Written as a bare JSON number with no number-handling option applied; for example,
            // ProductId 42 appears as 42, not "42".
            writer.WriteNumber(PropName_productId, value.ProductId);
            // When SerialNumber is null, WriteString emits the JSON null literal, so a DTO with no
            // serial number still carries the property with value null.
            writer.WriteString(PropName_serialNumber, value.SerialNumber);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Same lazy pattern as the selection accessor: the first read resolves through
        /// Options.GetTypeInfo and caches the cast result in _InventoryMoveInformationDto.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto> InventoryMoveInformationDto =>
            _InventoryMoveInformationDto ?? (_InventoryMoveInformationDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto)));

        /// <summary>
        /// Builds metadata for the move DTO the same way as
        /// Create_InventoryDiscrepancySelectionDto. The runtime-converter helper is tried first.
        /// Otherwise, an object description built from the parameterless constructor,
        /// InventoryMoveInformationDtoPropInit and InventoryMoveInformationDtoSerializeHandler is
        /// turned into type info.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto> Create_InventoryMoveInformationDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto> jsonTypeInfo))
            {
                // InventoryMoveInformationDtoPropInit runs only when the metadata's property list
                // is first needed, and it uses the captured options rather than the lambda's
                // argument.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => InventoryMoveInformationDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = InventoryMoveInformationDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Tagging with this context on either branch lets the options identify which resolver
            // produced this type info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
