/*
 * Supplies System.Text.Json metadata and direct writers for three inventory DTOs, as part of one
 * partial JsonSerializerContext. For each type, a public property lazily fetches and caches its
 * JsonTypeInfo through Options.GetTypeInfo. The matching Create_ method builds object metadata
 * unless the options supply a runtime custom converter. That metadata wires a parameterless
 * creator, a PropInit method that describes each property's type, getter, setter and nullability,
 * and a SerializeHandler. The handler writes JSON straight to a Utf8JsonWriter using the context's
 * shared PropName_ encoded names and the list and nullable handlers defined elsewhere on the same
 * class.
 */
#pragma warning disable CS8618, CS0219
namespace Galtaro.Api.Client.Serialization
{
    public partial class InventoryJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the four property descriptors the serializer uses whenever it works from metadata
        /// rather than the direct handler, such as when reading JSON. Each AttributeProviderFactory
        /// looks the property up by reflection with its exact type, so custom attributes can still
        /// be read on demand.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] InventoryReconciliationDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of descriptors filled below, because a leftover
            // slot would stay null in the returned array.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            // Converter and NumberHandling are null, so the int converter and number handling come
            // from the options. JsonPropertyName is null, so the JSON name derives from
            // PropertyName, and any naming policy in the options is applied to it.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto)obj).SessionId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto)obj).SessionId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SessionId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto).GetProperty("SessionId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)
            };
            // CreatePropertyInfo binds the descriptor to these options, which is where the
            // converter for the property type is resolved.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // InventoryLocationId follows the same pattern as SessionId: an int with default
            // converter and number handling.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto)obj).InventoryLocationId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto)obj).InventoryLocationId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryLocationId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto).GetProperty("InventoryLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // Strings use the string converter from the options, and null values are representable
            // in JSON.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto)obj).InventoryLocationName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto)obj).InventoryLocationName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryLocationName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto).GetProperty("InventoryLocationName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // Marks InventoryLocationName as a non-nullable reference in both directions. When the
            // options respect nullable annotations, a null here fails during serialization or
            // deserialization; otherwise the flags change nothing.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // Buckets is a list of bucket DTOs, so reading and writing it by metadata goes through
            // the collection type info registered for that list type.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto)obj).Buckets,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto)obj).Buckets = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Buckets",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto).GetProperty("Buckets", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>), global::System.Type.EmptyTypes, null)
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // The list is flagged non-nullable the same way as the string above, so a null Buckets
            // is only rejected when nullable annotations are respected.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Writes the DTO without consulting property metadata. The JSON names come from the
        /// PropName_ fields rather than the PropertyName strings above, so the two paths must
        /// produce the same names for round-trips to agree.
        /// </summary>
        private void InventoryReconciliationDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto? value)
        {
            // A null DTO becomes a JSON null literal instead of an empty object, and nothing else
            // is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Numbers are written directly, so NumberHandling settings do not influence this path.
            writer.WriteNumber(PropName_sessionId, value.SessionId);
            writer.WriteNumber(PropName_inventoryLocationId, value.InventoryLocationId);
            // Utf8JsonWriter.WriteString writes a JSON null when the string is null, so a missing
            // name still yields a valid property.
            writer.WriteString(PropName_inventoryLocationName, value.InventoryLocationName);
            // The name is written first so the list handler only has to emit the array value, or
            // null, in that position.
            writer.WritePropertyName(PropName_buckets);
            ListInventoryDiscrepancyBucketDtoSerializeHandler(writer, value.Buckets);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Caches the type info on first access via ??=. If two threads read it at once, both may
        /// resolve it, and the later assignment simply replaces the earlier. The cast holds because
        /// the requested type is the DTO itself.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto> InventoryResolveResultDto => _InventoryResolveResultDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto));

        /// <summary>
        /// Produces the type info that GetTypeInfo hands back when these options are resolved
        /// through this context.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto> Create_InventoryResolveResultDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a custom converter for this type, that converter's type info is
            // kept and the object metadata below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto>
                {
                    // Deserialization first creates the instance with the parameterless
                    // constructor and then assigns each property through the setters described in
                    // PropInit.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => InventoryResolveResultDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                    SerializeHandler = InventoryResolveResultDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto>(options, objectInfo);
                // Null NumberHandling leaves number handling to the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so even converter-based type info reports this context as the
            // resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the four properties of the resolve result. The shared PropInit pattern is the
        /// same: exact-type reflection for attributes, with converter and naming taken from the
        /// options.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] InventoryResolveResultDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto)obj).SessionId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto)obj).SessionId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SessionId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto).GetProperty("SessionId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // AdjustmentOrderId is a nullable int, so a JSON null maps cleanly to the value. No
            // nullability flags are set on it, unlike the reference-typed members.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto)obj).AdjustmentOrderId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto)obj).AdjustmentOrderId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AdjustmentOrderId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto).GetProperty("AdjustmentOrderId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int?), global::System.Type.EmptyTypes, null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // InventoryMoveIds is a list of ints and relies on the list-of-int type info for
            // metadata-based reads.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto)obj).InventoryMoveIds,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto)obj).InventoryMoveIds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryMoveIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto).GetProperty("InventoryMoveIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<int>), global::System.Type.EmptyTypes, null)
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // Flags the list as non-nullable, which only causes failures on null when nullable
            // annotations are respected.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // AppliedRowCount is a plain int with default options handling, like SessionId.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto)obj).AppliedRowCount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto)obj).AppliedRowCount = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AppliedRowCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto).GetProperty("AppliedRowCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            return properties;
        }

        /// <summary>
        /// Writes SessionId, AdjustmentOrderId, InventoryMoveIds and AppliedRowCount in that fixed
        /// order, and a null DTO becomes JSON null.
        /// </summary>
        private void InventoryResolveResultDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_sessionId, value.SessionId);
            writer.WritePropertyName(PropName_adjustmentOrderId);
            // The nullable int goes through the serializer with the NullableInt32 type info, so a
            // value of 42 is written as 42 and a missing value as null.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.AdjustmentOrderId, NullableInt32);
            writer.WritePropertyName(PropName_inventoryMoveIds);
            // The list handler writes the array of move ids, or null when the list is null.
            ListInt32SerializeHandler(writer, value.InventoryMoveIds);
            // Written last, after the list, so the object closes right after this number.
            writer.WriteNumber(PropName_appliedRowCount, value.AppliedRowCount);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lazily resolves and caches the request DTO's type info, exactly as for the other DTO
        /// properties.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto> NewInventoryMoveRequestDto => _NewInventoryMoveRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto));

        /// <summary>
        /// Follows the same creation steps as the resolve-result version: a custom-converter check
        /// first, then object metadata with a parameterless creator.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto> Create_NewInventoryMoveRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto>
                {
                    // Deserialized requests are built with the parameterless constructor before
                    // their properties are set.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => NewInventoryMoveRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                    SerializeHandler = NewInventoryMoveRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto>(options, objectInfo);
                // Leaving NumberHandling null makes the options decide how numbers in the request
                // are read and written.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the resolver that produced the type info, whether it came from
            // a custom converter or from the object metadata above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
