/*
 * Supplies System.Text.Json metadata for OrderTypeDto and a lazily cached type info for
 * ReplaceOrderItemProductRequestDto. Create_OrderTypeDto first gives way to a custom converter
 * registered in the options. Otherwise it builds object metadata that joins three pieces: a
 * parameterless creator, the property list from OrderTypeDtoPropInit, and the direct writer
 * OrderTypeDtoSerializeHandler. Deserialization goes through the property list, while
 * serialization may take the direct writer, which uses the PropName_ name fields kept elsewhere in
 * this class. The two paths describe the same nine members in the same order, so a member added to
 * one must be added to the other or the two outputs will differ.
 */
#pragma warning disable CS0162

namespace Galtaro.Api.Client.Serialization
{
    public partial class OrderJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// The options decide which of two results comes back. If they carry a converter for
        /// OrderTypeDto, the result wraps that converter. Otherwise the result is built from the
        /// object metadata below. In both cases the result is marked as coming from this context
        /// before it is returned.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderTypeDto> Create_OrderTypeDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this succeeds, none of the metadata below is built, so the property list and
            // the direct writer are never used for this type under those options.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Orders.OrderTypeDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderTypeDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Orders.OrderTypeDto>
                {
                    // Deserialization first creates an empty instance and then assigns each read
                    // member through the setters in OrderTypeDtoPropInit, so OrderTypeDto needs an
                    // accessible parameterless constructor.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Orders.OrderTypeDto(),
                    PropertyMetadataInitializer = _ => OrderTypeDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = OrderTypeDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Null leaves number handling to the options, so whether numbers may be read from
                // or written as JSON strings depends only on the JsonSerializerOptions in use.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both branches so that even the converter-based result reports this context as
            // its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds one property entry per member in a fixed order: Id, SortOrder, Name, then the six
        /// flags. Each getter and setter casts the object to OrderTypeDto, so passing an instance
        /// of any other type throws InvalidCastException.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] OrderTypeDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of entries filled below. One more entry without
            // raising it throws IndexOutOfRangeException, and one fewer leaves a null slot in the
            // returned array.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[9];
            // A null Converter means the options' converter for int is used, and a null
            // JsonPropertyName means the JSON name is derived from PropertyName through the
            // options' naming policy.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).Id = value,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).SortOrder,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).SortOrder = value,
                PropertyName = "SortOrder",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto).GetProperty("SortOrder", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Name is the only reference-typed member in the list; all other entries hold int or
            // bool values and so can never be null.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).Name = value,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // With non-nullable marks on both sides, options that respect nullable annotations
            // reject a null Name when writing through this path and a JSON null when reading;
            // otherwise these marks change nothing.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            // The six bool entries repeat the same shape, each reading or writing one flag through
            // a cast of the object to OrderTypeDto.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).HasIncoming,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).HasIncoming = value,
                PropertyName = "HasIncoming",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto).GetProperty("HasIncoming", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).HasOutgoing,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).HasOutgoing = value,
                PropertyName = "HasOutgoing",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto).GetProperty("HasOutgoing", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).ZeroIncoming,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).ZeroIncoming = value,
                PropertyName = "ZeroIncoming",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto).GetProperty("ZeroIncoming", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).ZeroOutgoing,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).ZeroOutgoing = value,
                PropertyName = "ZeroOutgoing",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto).GetProperty("ZeroOutgoing", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).ExcludeFromBalance,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).ExcludeFromBalance = value,
                PropertyName = "ExcludeFromBalance",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto).GetProperty("ExcludeFromBalance", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).IgnoreInventory,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderTypeDto)obj).IgnoreInventory = value,
                PropertyName = "IgnoreInventory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto).GetProperty("IgnoreInventory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);
            // The array order becomes the order in which members are written on the metadata path,
            // matching the order used by the direct writer below.
            return properties;
        }

        /// <summary>
        /// Writes one OrderTypeDto as a JSON object without consulting the property list. The keys
        /// come from precomputed PropName_ values rather than from the naming policy, and the
        /// member order is fixed. A null DTO is written as a JSON null literal instead of an
        /// object.
        /// </summary>
        private void OrderTypeDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Orders.OrderTypeDto? value)
        {
            if (value == null)
            {
                // Returning straight after the null literal keeps the writer balanced, because no
                // object was opened that would need closing.
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Id and SortOrder are written as plain JSON numbers; for example, Id 7 and SortOrder
            // 2 give "…":7 and "…":2 under their respective keys.
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_sortOrder, value.SortOrder);
            // If Name is null, the writer emits a JSON null here, whatever the non-nullable marks
            // on the property entry say.
            writer.WriteString(PropName_name, value.Name);
            // Each flag becomes a JSON true or false; none is left out when it is false.
            writer.WriteBoolean(PropName_hasIncoming, value.HasIncoming);
            writer.WriteBoolean(PropName_hasOutgoing, value.HasOutgoing);
            writer.WriteBoolean(PropName_zeroIncoming, value.ZeroIncoming);
            writer.WriteBoolean(PropName_zeroOutgoing, value.ZeroOutgoing);
            writer.WriteBoolean(PropName_excludeFromBalance, value.ExcludeFromBalance);
            writer.WriteBoolean(PropName_ignoreInventory, value.IgnoreInventory);
            // Closing the object here pairs with the start written above, so nested output stays
            // well-formed.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Resolves the metadata through the options on first access and keeps it in the backing
        /// field. Later reads skip the lookup, but two threads reading at the same moment may both
        /// resolve it before one assignment remains.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.ReplaceOrderItemProductRequestDto> ReplaceOrderItemProductRequestDto => _ReplaceOrderItemProductRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.ReplaceOrderItemProductRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Orders.ReplaceOrderItemProductRequestDto));
    }
}
