/*
 * Serializes order-item DTOs and supplies System.Text.Json metadata for order-item patch requests.
 * OrderItemDtoSerializeHandler writes an order item straight to a Utf8JsonWriter, with properties
 * in a fixed order and nested objects passed to their own handlers. The OrderItemPatchRequestDto
 * property resolves its type info through Options on first use and caches it.
 * Create_OrderItemPatchRequestDto builds that metadata unless the options supply a runtime custom
 * converter, and in both cases marks this context as the originating resolver.
 */
#pragma warning disable CS1591, IL2026, IL2067, IL2072, IL2111, IDE1006, SYSLIB1022, SYSLIB1220

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Schema;
    using global::System.Text.Json.Serialization;
    using GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode;
    public partial class OrderJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes a single JSON object whose property order follows the statements below. Each
        /// PropName_ field supplies the property name and each value comes directly from the DTO,
        /// so renaming, reordering or adding a member means changing this method.
        /// </summary>
        private void OrderItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Orders.OrderItemDto value)
        {
            // A null DTO becomes a JSON null instead of an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_orderId, value.OrderId);
            writer.WriteNumber(PropName_parentId, value.ParentId);
            writer.WriteNumber(PropName_productId, value.ProductId);
            writer.WriteNumber(PropName_inventoryLocationId, value.InventoryLocationId);
            writer.WriteNumber(PropName_returnReasonId, value.ReturnReasonId);
            writer.WriteNumber(PropName_returnToInventoryTypeId, value.ReturnToInventoryTypeId);
            writer.WriteNumber(PropName_replacementTypeId, value.ReplacementTypeId);
            writer.WriteNumber(PropName_replaceWithId, value.ReplaceWithId);
            writer.WriteBoolean(PropName_isTaxable, value.IsTaxable);
            writer.WriteBoolean(PropName_isSerialized, value.IsSerialized);
            writer.WriteBoolean(PropName_isIncoming, value.IsIncoming);
            writer.WriteBoolean(PropName_isOutgoing, value.IsOutgoing);
            writer.WriteBoolean(PropName_isDeleted, value.IsDeleted);
            writer.WriteNumber(PropName_discount, value.Discount);
            writer.WriteNumber(PropName_price, value.Price);
            writer.WriteNumber(PropName_quantity, value.Quantity);
            // Utf8JsonWriter.WriteString writes a JSON null for a null string, so Description,
            // Notes and SerialNumber produce null rather than an empty string.
            writer.WriteString(PropName_description, value.Description);
            writer.WriteString(PropName_notes, value.Notes);
            writer.WriteString(PropName_serialNumber, value.SerialNumber);
            writer.WriteBoolean(PropName_show, value.Show);
            // The property name must be written first so that the handler call supplies its value.
            // That handler has to write exactly one JSON value, or the object is left malformed
            // before the next WriteNumber.
            writer.WritePropertyName(PropName_inventoryLocation);
            InventoryLocationDtoSerializeHandler(writer, value.InventoryLocation);
            writer.WriteNumber(PropName_upsellEntityId, value.UpsellEntityId);
            writer.WritePropertyName(PropName_upsellEntity);
            EntityLiteDtoSerializeHandler(writer, value.UpsellEntity);
            writer.WritePropertyName(PropName_product);
            // Product and Configurations are serialized through their own handlers, so changes to
            // those types change this object's nested output.
            ProductDtoSerializeHandler(writer, value.Product);
            writer.WritePropertyName(PropName_configurations);
            ListOrderItemConfigStatusDtoSerializeHandler(writer, value.Configurations);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The ??= assignment caches the result in _OrderItemPatchRequestDto after the first read.
        /// If two threads read it for the first time at once, both may call Options.GetTypeInfo,
        /// and the last assignment is the one kept.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto> OrderItemPatchRequestDto
        {
            get => _OrderItemPatchRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto> Create_OrderItemPatchRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a runtime converter for this type, its type info is used
            // instead, and the object metadata below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto>
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => OrderItemPatchRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = OrderItemPatchRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto>(options, objectInfo);
                // A null NumberHandling means the type has no setting of its own and falls back to
                // the options' number handling.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set in both branches, so converter-based info is also tied to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
