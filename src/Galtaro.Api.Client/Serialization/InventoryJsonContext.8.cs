/*
 * Supplies System.Text.Json metadata for several inventory request DTOs so they can be read and
 * written without reflecting over their members at run time. Each DTO has a lazily cached public
 * JsonTypeInfo property that calls Options.GetTypeInfo, which reaches a matching Create_ method.
 * That method either returns metadata built around a custom converter registered in the options,
 * or builds object metadata from a parameterless constructor, a PropInit property list and a
 * SerializeHandler. The PropInit descriptors give the typed getters and setters used when reading
 * JSON and on the general write path, while the SerializeHandler methods write the object straight
 * to a Utf8JsonWriter. Every Create_ method sets this context as the originating resolver before
 * returning.
 */
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization
{
    public partial class InventoryJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        #region JsonTypeInfo initialization

        /// <summary>
        /// Builds the three property descriptors for RecordScanRequestDto. The array length must
        /// equal the number of slots filled, and the slot order is the order the properties appear
        /// in the metadata. Each entry pairs typed getter and setter lambdas with the C# property
        /// name. JsonPropertyName is null, so the JSON name comes from that C# name plus any naming
        /// policy in the options.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] RecordScanRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            // Code is a string. The setter casts the boxed object back to the DTO. The reflection
            // lookup in AttributeProviderFactory runs only when something asks for the property's
            // attributes, so a normal read or write never pays for it.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto)obj).Code,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto)obj).Code = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Code",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Marks Code as non-nullable in both directions. When the options enforce nullable
            // annotations, a JSON null for Code is rejected on read and a null Code is rejected on
            // write. ProductId and Quantity skip these flags because int? and decimal? are allowed
            // to hold null.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // ProductId is int?, so a JSON null deserializes to null instead of failing. The
            // value! in the setter only suppresses the nullable warning and leaves the value
            // unchanged.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto)obj).ProductId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto)obj).ProductId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProductId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int?), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info1);

            // Quantity is decimal? and also accepts null. Because decimal is base ten, a
            // fractional amount such as 2.5 is stored exactly rather than as a binary
            // approximation.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto)obj).Quantity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto)obj).Quantity = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Quantity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(decimal?), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal?>(options, info2);

            // The array goes back to the metadata initializer, which configures these descriptors
            // against the same options.
            return properties;
        }
        /// <summary>
        /// Writes RecordScanRequestDto directly as a JSON object with Code, ProductId and Quantity
        /// in that order. The names come from the PropName_ fields rather than from the property
        /// descriptors above. A null DTO becomes the JSON literal null and no object is started.
        /// </summary>
        private void RecordScanRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Utf8JsonWriter.WriteString writes the name and the value in one call, and it emits a
            // JSON null when Code is null.
            writer.WriteString(PropName_code, value.Code);
            // The name has to be written separately here because the Serialize call that follows
            // emits only a value.
            writer.WritePropertyName(PropName_productId);
            // Both nullable numbers go through JsonSerializer with the NullableInt32 and
            // NullableDecimal type infos, which write null when there is no value and the number
            // otherwise. For example, ProductId 7 with Quantity null produces 7 and null as the
            // two values.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ProductId, NullableInt32);
            writer.WritePropertyName(PropName_quantity);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Quantity, NullableDecimal);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Returns the metadata for ResolveInventoryPhysicalRequestDto, resolving it through
        /// Options on first access and keeping the result in the backing field for later calls. The
        /// cast holds because the type info Options returns for this type is typed with the same
        /// argument.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto> ResolveInventoryPhysicalRequestDto { get => _ResolveInventoryPhysicalRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto)); }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto> Create_ResolveInventoryPhysicalRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a custom converter for this DTO, the helper returns metadata
            // built around that converter and the object description below is skipped. In that
            // case the converter takes precedence over the property list and handler in this file.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto>
                {
                    // Deserialization creates the object with the parameterless constructor and
                    // then fills it through the PropInit setters. No constructor parameters are
                    // bound.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ResolveInventoryPhysicalRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ResolveInventoryPhysicalRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null value leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling =  null;
            }
            // Runs after both branches, so the returned metadata is tied to this context even when
            // a runtime converter was found.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds the single Selections descriptor. The declared list type tells the serializer to
        /// read each element as an InventoryDiscrepancySelectionDto.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ResolveInventoryPhysicalRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto)obj).Selections,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto)obj).Selections = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Selections",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto).GetProperty("Selections", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>>(options, info0);
            // Selections is treated as non-nullable. When the options enforce nullable
            // annotations, a JSON null for the list is rejected on read and a null list is
            // rejected on write.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            return properties;
        }
        /// <summary>
        /// Writes an object with one property holding the Selections list. The array itself is
        /// written by ListInventoryDiscrepancySelectionDtoSerializeHandler, so the element format
        /// is decided there. A null DTO becomes the JSON literal null.
        /// </summary>
        private void ResolveInventoryPhysicalRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_selections);
            ListInventoryDiscrepancySelectionDtoSerializeHandler(writer, value.Selections);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Cached metadata for StartInventoryPhysicalRequestDto, looked up and stored the same way
        /// as for the other DTO properties.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto> StartInventoryPhysicalRequestDto { get => _StartInventoryPhysicalRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto)); }

        /// <summary>
        /// Follows the same pattern as Create_ResolveInventoryPhysicalRequestDto. A runtime
        /// converter from the options takes precedence; otherwise the metadata is built from the
        /// parameterless constructor, StartInventoryPhysicalRequestDtoPropInit and the direct
        /// serialize handler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto> Create_StartInventoryPhysicalRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => StartInventoryPhysicalRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = StartInventoryPhysicalRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling =  null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] StartInventoryPhysicalRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            // InventoryLocationId is a non-nullable int, so a JSON null for it fails to
            // deserialize and no nullability flags are set. If the property is absent, it keeps
            // whatever value the constructor gave it.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto)obj).InventoryLocationId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto)obj).InventoryLocationId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryLocationId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto).GetProperty("InventoryLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            return properties;
        }
        /// <summary>
        /// Writes the DTO as an object with a single numeric property. A null DTO becomes the JSON
        /// literal null.
        /// </summary>
        private void StartInventoryPhysicalRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // WriteNumber emits the int as a plain JSON number; for example, 12 is written as 12
            // without quotes. No null branch is needed because int is a value type.
            writer.WriteNumber(PropName_inventoryLocationId, value.InventoryLocationId);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Cached metadata for ScanInventoryMoveItemRequestDto. This type sits in the Inventory
        /// namespace rather than Inventory.Requests, but lookup and caching work the same as for
        /// the other properties.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto> ScanInventoryMoveItemRequestDto { get => _ScanInventoryMoveItemRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto)); }

        /// <summary>
        /// Builds ScanInventoryMoveItemRequestDto metadata the same way as the other Create_
        /// methods. ScanInventoryMoveItemRequestDtoPropInit supplies the property descriptors, and
        /// ScanInventoryMoveItemRequestDtoSerializeHandler supplies the direct write path.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto> Create_ScanInventoryMoveItemRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // As with the other DTOs, a custom converter found in the options replaces the object
            // metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto>
                {
                    // Reading this DTO depends on a public or non-public parameterless
                    // constructor, which the attribute provider lookup below also targets.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ScanInventoryMoveItemRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ScanInventoryMoveItemRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Leaves number handling to the options rather than setting a per-type override.
                jsonTypeInfo.NumberHandling =  null;
            }
            // Runs after either branch, so a converter-based result also reports this context as
            // its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        #endregion JsonTypeInfo initialization
    }
}
