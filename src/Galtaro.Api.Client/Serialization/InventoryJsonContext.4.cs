/*
 * Supplies System.Text.Json metadata for two inventory DTOs so they can be serialized and
 * deserialized without reflecting over their properties at run time. For InventoryMoveListItemDto,
 * a property initializer describes the ten properties, each with typed getter and setter
 * delegates. A serialize handler writes the same ten properties straight to a Utf8JsonWriter. For
 * InventoryPhysicalScanDto, a lazily cached property returns the type info from the options. That
 * type info is built on first request: it combines a parameterless constructor, a deferred
 * property initializer and a fast serialize handler, and is stamped with this context as its
 * originating resolver.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Requests;

#nullable disable annotations
#nullable disable warnings

// Suppress warnings about [Obsolete] member usage in generated code.
#pragma warning disable CS0612
#pragma warning disable CS0618

namespace Galtaro.Api.Client.Serialization
{
    public partial class InventoryJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the property metadata for InventoryMoveListItemDto as a fixed array of ten
        /// entries, one per public property. The order is Id, the two from-location fields, the two
        /// to-location fields, the two status fields, DatePosted, ItemCount and CreateTime. Each
        /// entry is created against the given options, so naming policy and converters registered
        /// there apply when the metadata is finalized.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] InventoryMoveListItemDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array size must equal the number of entries filled below; adding a property to
            // the DTO means growing this count and adding another infoN block with the next index.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[10];

            // The generic argument must match the property's declared type exactly (int here),
            // because the getter and setter delegates are typed on it.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // The Getter and Setter lambdas are static and cast the boxed object to the DTO,
                // so reading and writing avoid reflection. Converter null means the converter for
                // int is taken from the options. JsonPropertyName null leaves the JSON name to
                // come from PropertyName and any naming policy on the options.
                // AttributeProviderFactory looks the property up by name, type and an empty
                // index-parameter list only when attribute information is asked for.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null)!,
            };
            // CreatePropertyInfo binds the descriptor to these options; the resulting slot index
            // fixes the property's position in the metadata order.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Second entry: the integer id of the source location of the move.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // Same descriptor shape as Id; only the property name and accessors differ.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).InventoryLocationIdFrom,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).InventoryLocationIdFrom = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryLocationIdFrom",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto).GetProperty("InventoryLocationIdFrom", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null)!,
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // String property, so the descriptor is typed on string and a null name can round-trip
            // as JSON null.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).FromLocationName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).FromLocationName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FromLocationName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto).GetProperty("FromLocationName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null)!,
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // Integer id of the destination location, paired with ToLocationName in the next slot.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).InventoryLocationIdTo,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).InventoryLocationIdTo = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryLocationIdTo",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto).GetProperty("InventoryLocationIdTo", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null)!,
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // Display name of the destination location, typed on string.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).ToLocationName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).ToLocationName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ToLocationName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto).GetProperty("ToLocationName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null)!,
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            // Integer status id; StatusName in the next slot carries the matching text.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).InventoryMoveStatusId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).InventoryMoveStatusId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryMoveStatusId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto).GetProperty("InventoryMoveStatusId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null)!,
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
            // Status text, typed on string.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).StatusName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).StatusName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StatusName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto).GetProperty("StatusName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null)!,
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
            // DatePosted is a nullable DateOnly, so a missing posting date reads and writes as
            // JSON null; the converter again comes from the options because Converter is null.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<DateOnly?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).DatePosted,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).DatePosted = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DatePosted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto).GetProperty("DatePosted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(DateOnly?), global::System.Type.EmptyTypes, modifiers: null)!,
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);
            // Integer count of items on the move.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).ItemCount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).ItemCount = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ItemCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto).GetProperty("ItemCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null)!,
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);
            // CreateTime is a non-nullable DateTime, so it always has a value on the object.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).CreateTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto)obj).CreateTime = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CreateTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto).GetProperty("CreateTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(DateTime), global::System.Type.EmptyTypes, modifiers: null)!,
            };
            // Last slot; index 9 fills the array sized 10 above.
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info9);

            // The caller receives the filled array; no slot is left null because all ten indices
            // are assigned.
            return properties;
        }

        /// <summary>
        /// Fast-path writer for InventoryMoveListItemDto that emits JSON directly instead of
        /// walking the property metadata. It writes the same ten properties in the same order as
        /// the initializer above, using the cached PropName_ encoded names. A property added to the
        /// DTO has to be added here as well as in the initializer, or the two paths will produce
        /// different JSON.
        /// </summary>
        private void InventoryMoveListItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto value)
        {
            // A null DTO becomes the JSON literal null instead of an empty object.
            if (value is null)
            {
                // Writes null in place of the object; the early return skips the start and end
                // object tokens.
                writer.WriteNullValue();
                return;
            }

            // Opens the object; every write below adds one property to it, and the matching
            // WriteEndObject closes it.
            writer.WriteStartObject();
            // Integers are written with WriteNumber, so Id 42 appears as a bare number, not a
            // string.
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_inventoryLocationIdFrom, value.InventoryLocationIdFrom);
            // Utf8JsonWriter.WriteString writes JSON null for a null string value, so an absent
            // location name still produces the property.
            writer.WriteString(PropName_fromLocationName, value.FromLocationName);
            writer.WriteNumber(PropName_inventoryLocationIdTo, value.InventoryLocationIdTo);
            writer.WriteString(PropName_toLocationName, value.ToLocationName);
            writer.WriteNumber(PropName_inventoryMoveStatusId, value.InventoryMoveStatusId);
            writer.WriteString(PropName_statusName, value.StatusName);
            // Utf8JsonWriter has no WriteXxx overload for DateOnly, so the property name is
            // written on its own first and the value is handed to the serializer.
            writer.WritePropertyName(PropName_datePosted);
            // Delegates the nullable DateOnly value to the NullableDateOnly type info, which
            // writes either a date or null right after the property name written above.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.DatePosted, NullableDateOnly);
            writer.WriteNumber(PropName_itemCount, value.ItemCount);
            // The DateTime overload writes an ISO 8601 string, so a CreateTime of noon on the
            // first of March in 2024 (unspecified kind) is written as 2024-03-01T12:00:00.
            writer.WriteString(PropName_createTime, value.CreateTime);
            // Closes the object opened at the start; skipping it would leave the writer
            // mid-object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Public accessor for the InventoryPhysicalScanDto type info, used where serializer calls
        /// need a typed JsonTypeInfo.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto> InventoryPhysicalScanDto
        {
            // On first access the type info is resolved through Options, so converters and
            // resolvers on the options are honoured, and the result is cached in the backing
            // field. Later calls return the cached instance. Two threads racing on the first
            // access may each resolve it, and the last assignment wins.
            get => _InventoryPhysicalScanDto ?? (_InventoryPhysicalScanDto = (JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto)));
        }

        /// <summary>
        /// Builds the InventoryPhysicalScanDto type info for the given options. A result from
        /// TryGetTypeInfoForRuntimeCustomConverter takes precedence over the object metadata
        /// described here.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto> Create_InventoryPhysicalScanDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Only when that call yields no type info is the object metadata assembled below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto> jsonTypeInfo))
            {
                // The descriptor combines construction, property metadata and the fast serialize
                // handler into one object contract.
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>
                {
                    // Deserialization creates instances through the public parameterless
                    // constructor, then fills properties through setters; with no parameterized
                    // creator and no constructor-parameter initializer, no value is bound through
                    // constructor arguments. The property initializer ignores its argument and
                    // calls InventoryPhysicalScanDtoPropInit with the captured options only when
                    // property metadata is first needed. The empty polymorphism options mean no
                    // derived-type discriminators are recognized.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => InventoryPhysicalScanDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = InventoryPhysicalScanDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // CreateObjectInfo turns the descriptor into a typed JsonTypeInfo bound to these
                // options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>(options, objectInfo);
                // Null number handling leaves numeric read and write behaviour to the options' own
                // setting.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both paths, including a type info from the custom-converter check, so the
            // returned metadata reports this context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            // Returns the type info; the InventoryPhysicalScanDto property above caches what the
            // options hand back for it.
            return jsonTypeInfo;
        }

    }
}
#pragma warning restore CS0612
#pragma warning restore CS0618
