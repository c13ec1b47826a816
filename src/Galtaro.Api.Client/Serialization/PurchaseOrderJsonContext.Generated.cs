/*
 * Supplies System.Text.Json contract metadata and direct writers for the purchase order DTOs. Each
 * Create_ method returns a JsonTypeInfo, taking it from a custom converter registered in the
 * options when there is one and otherwise building object metadata. That object metadata pairs a
 * property initializer, which describes every property for reading and writing, with a
 * SerializeHandler that writes the object straight to a Utf8JsonWriter. The public type-info
 * properties ask Options for the metadata once and keep it in a backing field. Writers for nested
 * values delegate to other handlers or to JsonSerializer with a type info from this context.
 */
#nullable enable
#pragma warning disable CS0618 // Suppress warnings about obsolete members

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Buffers;
    using global::System.Buffers.Text;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto;
    using global::Galtaro.Data.Dto.PurchaseOrders;
    using global::Galtaro.Data.Helpers;

    public partial class PurchaseOrderJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes a PurchaseOrderItemDto as one JSON object whose property order is exactly the
        /// order of the calls below. The JSON names come from the PropName_ fields, not from the
        /// property names.
        /// </summary>
        private void PurchaseOrderItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto? value)
        {
            // A null item becomes the JSON literal null in place of an object, so a caller that
            // has already written a property name still gets a valid value for it.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_purchaseOrderId, value.PurchaseOrderId);
            writer.WriteNumber(PropName_parentId, value.ParentId);
            writer.WriteNumber(PropName_productId, value.ProductId);
            writer.WriteNumber(PropName_quantity, value.Quantity);
            writer.WriteNumber(PropName_discount, value.Discount);
            writer.WriteNumber(PropName_price, value.Price);
            // When Description is null, WriteString emits null rather than an empty string.
            writer.WriteString(PropName_description, value.Description);
            // The name is written first and ProductDtoSerializeHandler then supplies the value,
            // either an object or null. The two calls must stay paired, because a property name
            // with no value after it leaves the writer in an invalid state.
            writer.WritePropertyName(PropName_product);
            ProductDtoSerializeHandler(writer, value.Product);
            writer.WriteNumber(PropName_receivedQuantity, value.ReceivedQuantity);
            writer.WriteNumber(PropName_pendingQuantity, value.PendingQuantity);
            // Serials uses the same name-then-handler pairing, with the list handler writing the
            // array or null.
            writer.WritePropertyName(PropName_serials);
            ListStringSerializeHandler(writer, value.Serials);
            // This closes the object opened by WriteStartObject. Any early exit between the two
            // would leave the JSON unbalanced.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto> PurchaseOrderItemPatchRequestDto => _PurchaseOrderItemPatchRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto));

        /// <summary>
        /// Builds the metadata for PurchaseOrderItemPatchRequestDto. If the options hold a custom
        /// converter for this type, TryGetTypeInfoForRuntimeCustomConverter returns true with
        /// converter-based info, and the object metadata below is skipped.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto> Create_PurchaseOrderItemPatchRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto>
                {
                    // Deserialization creates instances through this parameterless constructor and
                    // then fills them through the property setters.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto(),
                    PropertyMetadataInitializer = _ => PurchaseOrderItemPatchRequestDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PurchaseOrderItemPatchRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto>(options, objectInfo);
                // A null value sets no type-level number handling, so the property-level settings
                // and the options decide how numbers are read and written.
                jsonTypeInfo.NumberHandling = null;
            }

            // Both branches, converter-based or built here, mark this context as the resolver the
            // info came from.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns exactly four entries, one for each settable property, in the order Quantity,
        /// Discount, Price, Description. The array size must match the number of infos assigned, or
        /// a null slot remains.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PurchaseOrderItemPatchRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            // Quantity is a decimal?. The getter and setter cast the boxed object to the DTO type.
            // With JsonPropertyName null, the JSON name follows the naming policy in options,
            // applied to "Quantity".
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<decimal>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto)obj).Quantity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto)obj).Quantity = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Quantity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Nullable<decimal>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CreatePropertyInfo binds the description above to options and produces the runtime
            // property info.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Discount has the same shape as Quantity: a nullable decimal with default ignore and
            // number-handling settings.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<decimal>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto)obj).Discount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto)obj).Discount = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Discount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto).GetProperty("Discount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Nullable<decimal>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // Price also follows the nullable decimal pattern. The reflection lookup for
            // attributes asks for a decimal? return type, which has to match the declared property
            // type.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<decimal>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto)obj).Price,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto)obj).Price = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Price",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto).GetProperty("Price", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Nullable<decimal>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // Description is a string. Its attribute lookup passes typeof(String) because nullable
            // reference annotations do not exist as separate runtime types.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto)obj).Description,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto)obj).Description = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // This fills the last slot, index 3, which completes the array sized at four.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            // The array goes back to the serializer through PropertyMetadataInitializer. It is not
            // stored anywhere in this context.
            return properties;
        }

        /// <summary>
        /// Writes every patch property, including null ones. A request with Quantity 5 and the rest
        /// null produces an object with the quantity name mapped to 5 and the discount, price and
        /// description names each mapped to null, so nothing is omitted.
        /// </summary>
        private void PurchaseOrderItemPatchRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto? value)
        {
            // A null request becomes the literal null, with no object started.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_quantity);
            // WriteNumber has no overload for nullable numbers, so each decimal? goes through
            // JsonSerializer with the NullableDecimal type info. That writes the number, or null
            // when the value is absent.
            global::System.Text.Json.JsonSerializer.Serialize<global::System.Nullable<decimal>>(writer, value.Quantity, NullableDecimal);
            writer.WritePropertyName(PropName_discount);
            global::System.Text.Json.JsonSerializer.Serialize<global::System.Nullable<decimal>>(writer, value.Discount, NullableDecimal);
            writer.WritePropertyName(PropName_price);
            global::System.Text.Json.JsonSerializer.Serialize<global::System.Nullable<decimal>>(writer, value.Price, NullableDecimal);
            // Description goes through WriteString, which writes null for a null string. It is the
            // only property here that skips JsonSerializer.
            writer.WriteString(PropName_description, value.Description);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto> PurchaseOrderListItemDto => _PurchaseOrderListItemDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto));

        /// <summary>
        /// Follows the same pattern as the patch request: a registered custom converter takes
        /// precedence, and otherwise object metadata is assembled from an initializer and a writer
        /// for PurchaseOrderListItemDto.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto> Create_PurchaseOrderListItemDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>
                {
                    // Deserialization needs a parameterless constructor, and this lambda calls it
                    // to create each list item.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto(),
                    PropertyMetadataInitializer = _ => PurchaseOrderListItemDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PurchaseOrderListItemDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>(options, objectInfo);
                // No number handling is forced at the type level, so the property and options
                // settings apply.
                jsonTypeInfo.NumberHandling = null;
            }

            // The context is recorded as the originating resolver whichever branch produced the
            // info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
    #pragma warning restore CS0618
}
