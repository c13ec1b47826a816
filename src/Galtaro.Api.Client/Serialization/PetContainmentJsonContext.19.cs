/*
 * Supplies System.Text.Json serialization contracts for four pet-containment DTO types: battery
 * plan list items, the battery plan status enum, fulfillment post results and fulfillment summary
 * rows. Each public type-info property asks Options.GetTypeInfo once and caches the result in its
 * backing field; the options then build that contract through the matching Create_ method. A
 * Create_ method first lets a converter registered at runtime in the options take over, and
 * otherwise builds metadata: an enum value contract, or an object contract with a creator, a lazy
 * property list and a direct-write serialize handler. Handlers write through the context's shared
 * PropName_ name fields and hand nested values to other contracts of the same context.
 */
#nullable disable
#pragma warning disable CS0618 // Suppress warnings about [Obsolete] member usage in generated code.
#pragma warning disable CS0612 // Suppress warnings about [Obsolete] member usage in generated code.

namespace Galtaro.Api.Client.Serialization
{
    using global::Galtaro.Data.Dto.ConsumerActions.Models;
    using global::Galtaro.Data.Dto.CustomFields;
    using global::Galtaro.Data.Dto.Entities.Search;
    using global::Galtaro.Data.Dto.Messaging;
    using global::Galtaro.Data.Dto.PetContainment;
    using global::Galtaro.Data.Dto.PetContainment.Search;
    using System;
    using System.Buffers;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Numerics;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    public partial class PetContainmentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Writes a BatteryPlanListItemDto straight to the writer, skipping per-property metadata,
        /// with fields in the fixed order below. The two dates and the status go through their own
        /// contracts, so any change to those contracts also changes the output here.
        /// </summary>
        private void BatteryPlanListItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PetContainment.BatteryPlanListItemDto? value)
        {
            // A null DTO becomes a JSON null literal rather than an empty object, and the writer
            // is left with no open object to close.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_orderId, value.OrderId);
            writer.WriteNumber(PropName_petId, value.PetId);
            // If the string is null, Utf8JsonWriter writes the property with a JSON null value
            // instead of leaving it out, and the same holds for the other string fields.
            writer.WriteString(PropName_petName, value.PetName);
            writer.WriteNumber(PropName_renewedByPlanId, value.RenewedByPlanId);
            writer.WritePropertyName(PropName_startDate);
            // The context's DateOnly contract decides the date format, so nothing about the date's
            // text shape is fixed in this method.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartDate, DateOnly);
            writer.WritePropertyName(PropName_endDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EndDate, DateOnly);
            writer.WriteNumber(PropName_batteryRenewMethodId, value.BatteryRenewMethodId);
            writer.WriteString(PropName_renewMethodName, value.RenewMethodName);
            writer.WriteNumber(PropName_batteryDeliveryMethodId, value.BatteryDeliveryMethodId);
            writer.WriteString(PropName_deliveryMethodName, value.DeliveryMethodName);
            writer.WriteNumber(PropName_renewWithProductBatteryPlanId, value.RenewWithProductBatteryPlanId);
            writer.WriteString(PropName_renewWithName, value.RenewWithName);
            writer.WritePropertyName(PropName_status);
            // Status goes through the BatteryPlanStatus contract, which writes the enum's
            // underlying number unless a converter in the options (such as a string enum
            // converter) replaces the default from Create_BatteryPlanStatus.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Status, BatteryPlanStatus);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.BatteryPlanStatus> BatteryPlanStatus => _BatteryPlanStatus ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.BatteryPlanStatus>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PetContainment.BatteryPlanStatus));
        
        /// <summary>
        /// Builds the contract for the BatteryPlanStatus enum. An enum is treated as a single value
        /// with no properties, so no creator or property list is needed.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.BatteryPlanStatus> Create_BatteryPlanStatus(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter for this type that is registered in the options at runtime takes
            // priority, and in that case the enum converter below is never created.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.BatteryPlanStatus>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.BatteryPlanStatus> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.PetContainment.BatteryPlanStatus>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.PetContainment.BatteryPlanStatus>(options));
            }

            // Both paths mark the contract as produced by this context, including a contract that
            // came from a runtime converter.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
            
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto> FulfillmentPostResultDto => _FulfillmentPostResultDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto));
        
        /// <summary>
        /// Builds the object contract for FulfillmentPostResultDto, which has two int properties
        /// and a parameterless constructor.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto> Create_FulfillmentPostResultDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto>
                {
                    // Deserialization creates an empty instance here and then fills it through the
                    // property setters from FulfillmentPostResultDtoPropInit.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto(),
                    PropertyMetadataInitializer = _ => FulfillmentPostResultDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = FulfillmentPostResultDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // No number handling is set at the type level, so the int properties are read and
                // written as plain JSON numbers and quoted numbers are not accepted.
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the two property descriptors for FulfillmentPostResultDto in array order, and
        /// this order sets the order used by metadata-based serialization. Each getter and setter
        /// casts the untyped object back to the DTO, so they work only on instances of that type.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] FulfillmentPostResultDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array size must match the number of slots filled below. Adding a property means
            // growing this array, adding a descriptor, and adding the matching write to
            // FulfillmentPostResultDtoSerializeHandler.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // JsonPropertyName is null because no name attribute is set, so the JSON name
                // comes from applying the options' naming policy to PropertyName.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto)obj).OrdersCreated,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto)obj).OrdersCreated = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OrdersCreated",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto).GetProperty("OrdersCreated", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // With Converter left null, CreatePropertyInfo takes the int converter from the
            // options.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Same shape as the OrdersCreated descriptor; only the accessor and the names are
            // different.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto)obj).ShipmentsPosted,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto)obj).ShipmentsPosted = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ShipmentsPosted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto).GetProperty("ShipmentsPosted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // Each slot is filled at this point. An empty slot would break contract setup when the
            // list is first used.
            return properties;
        }

        /// <summary>
        /// Fast-path writer for FulfillmentPostResultDto. For example, OrdersCreated 3 and
        /// ShipmentsPosted 2 produce an object whose two number members appear in that order, named
        /// by the PropName_ fields.
        /// </summary>
        private void FulfillmentPostResultDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PetContainment.FulfillmentPostResultDto? value)
        {
            // Null produces a JSON null literal, matching the other handlers in this context.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_ordersCreated, value.OrdersCreated);
            writer.WriteNumber(PropName_shipmentsPosted, value.ShipmentsPosted);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto> FulfillmentSummaryRowDto => _FulfillmentSummaryRowDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto));
        /// <summary>
        /// Builds the object contract for FulfillmentSummaryRowDto in the same way as for
        /// FulfillmentPostResultDto: a runtime converter takes priority, and otherwise it sets up a
        /// parameterless creator, a lazy property list and a fast-path handler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto> Create_FulfillmentSummaryRowDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto>
                {
                    // Needs a parameterless constructor on FulfillmentSummaryRowDto, because
                    // deserialization creates an empty row first and then sets each property.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto(),
                    PropertyMetadataInitializer = _ => FulfillmentSummaryRowDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.FulfillmentSummaryRowDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = FulfillmentSummaryRowDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                // CreateObjectInfo links the creator, the property initializer and the serialize
                // handler to these options. Properties are read from
                // FulfillmentSummaryRowDtoPropInit only on first use.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // Marks the contract as this context's output on both the runtime-converter path and
            // the generated path.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0612
#pragma warning restore CS0618
