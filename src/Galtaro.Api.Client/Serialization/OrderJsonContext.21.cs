/*
 * Supplies System.Text.Json metadata for the order, payment, commission-payroll, search and
 * fulfillment DTOs the API client sends and receives, so they can be serialized without runtime
 * reflection over their members. The attributes list each root type the context can handle. The
 * handler writes an order patch body straight to a Utf8JsonWriter. The property and factory pair
 * below resolves OrderPaymentDto metadata once through Options and caches it on this instance.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.PetContainment;


namespace Galtaro.Api.Client.Serialization
{
     // CamelCase naming and compact output apply to every type listed here, so a property such as
     // OrderDate is read and written as "orderDate" with no whitespace between tokens.
     [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
     [JsonSerializable(typeof(OrderInformationDto))]
     [JsonSerializable(typeof(OrderActionConfigDto))]
     [JsonSerializable(typeof(List<OrderActionConfigDto>))]
     [JsonSerializable(typeof(OrderItemImportPreviewRequestDto))]
     [JsonSerializable(typeof(OrderItemImportPreviewDto))]
     [JsonSerializable(typeof(OrderItemImportCommitRequestDto))]
     [JsonSerializable(typeof(OrderItemImportResultDto))]
     [JsonSerializable(typeof(OrderListItemDto))]
     [JsonSerializable(typeof(List<OrderListItemDto>))]
     [JsonSerializable(typeof(PagedResult<OrderListItemDto>))]
     [JsonSerializable(typeof(NewOrderRequestDto))]
     [JsonSerializable(typeof(OrderPatchRequestDto))]
     [JsonSerializable(typeof(OrderItemPatchRequestDto))]
     [JsonSerializable(typeof(UpsellFilterDto))]
     [JsonSerializable(typeof(AddOrderItemRequestDto))]
     [JsonSerializable(typeof(ReplaceOrderItemProductRequestDto))]
     [JsonSerializable(typeof(AddOrderPaymentRequestDto))]
     [JsonSerializable(typeof(OrderPaymentDto))]
     [JsonSerializable(typeof(List<OrderPaymentDto>))]
     [JsonSerializable(typeof(OrderCommissionDto))]
     [JsonSerializable(typeof(List<OrderCommissionDto>))]
     [JsonSerializable(typeof(CommissionPayrollEmployeeDto))]
     [JsonSerializable(typeof(List<CommissionPayrollEmployeeDto>))]
     [JsonSerializable(typeof(CommissionPayrollLineDto))]
     [JsonSerializable(typeof(List<CommissionPayrollLineDto>))]
     [JsonSerializable(typeof(CommissionPayrollDto))]
     [JsonSerializable(typeof(CommissionPayrollStampRequestDto))]
     [JsonSerializable(typeof(CommissionPayrollUnstampRequestDto))]
     [JsonSerializable(typeof(CommissionPayrollResultDto))]
     [JsonSerializable(typeof(OrderPostResultDto))]
     [JsonSerializable(typeof(OrderDeleteResultDto))]
     [JsonSerializable(typeof(EventOrderLinkResultDto))]
     [JsonSerializable(typeof(OrderItemDto))]
     [JsonSerializable(typeof(ReturnConfigOptionsDto))]
     [JsonSerializable(typeof(OrderItemReturnDto))]
     [JsonSerializable(typeof(ConfigureBatteryPlanDto))]
     [JsonSerializable(typeof(ConfigureBatteryPlanOptionsDto))]
     [JsonSerializable(typeof(OrderEntityDto))]
     [JsonSerializable(typeof(OrderRoleDto))]
     [JsonSerializable(typeof(List<OrderRoleDto>))]
     [JsonSerializable(typeof(AddOrderEntityRequestDto))]
     [JsonSerializable(typeof(OrderEntityPatchRequestDto))]
     [JsonSerializable(typeof(OrderTypeDto))]
     [JsonSerializable(typeof(OrderTermDto))]
     [JsonSerializable(typeof(OrderCategoryDto))]
     [JsonSerializable(typeof(AccountingClassDto))]
     [JsonSerializable(typeof(InvoiceDto))]
     [JsonSerializable(typeof(string))]
     [JsonSerializable(typeof(List<string>))]
     [JsonSerializable(typeof(AvailableSerialDto))]
     [JsonSerializable(typeof(List<AvailableSerialDto>))]
     [JsonSerializable(typeof(OrderStatusDto))]
     [JsonSerializable(typeof(AdvancedOrderSearchRequestDto))]
     [JsonSerializable(typeof(AdvancedSearchTokenDto))]
     [JsonSerializable(typeof(AdvancedOrderSearchResultDto))]
     [JsonSerializable(typeof(AdvancedOrderSearchRowDto))]
     [JsonSerializable(typeof(AdvancedOrderRoleEntityDto))]
     [JsonSerializable(typeof(AdvancedEntityAddressDto))]
     [JsonSerializable(typeof(OrderFulfillmentStatusChangeRequestDto))]
     [JsonSerializable(typeof(OrderFulfillmentStatusHistoryDto))]
     [JsonSerializable(typeof(List<OrderFulfillmentStatusHistoryDto>))]
        public partial class OrderJsonContext : JsonSerializerContext
    {
        // Writes an OrderPatchRequestDto as a single JSON object with a fixed property order.
        // Every property is emitted even when its value is null, so the output always carries all
        // twenty-two keys.
        private void OrderPatchRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Orders.OrderPatchRequestDto value)
        {
            // A null request becomes the JSON literal null rather than an empty object, and
            // nothing else is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Nullable numeric and date members go through JsonSerializer with their nullable type
            // info, so an unset value is written as null. For example, OrderTypeId = null gives
            // "orderTypeId":null, and 5 gives "orderTypeId":5.
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_orderDate);
            // DateOnly values are written through the context's DateOnly metadata, not as plain
            // strings, so their format follows that metadata.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderDate, NullableDateOnly);
            writer.WritePropertyName(PropName_installedDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.InstalledDate, NullableDateOnly);
            writer.WritePropertyName(PropName_orderTypeId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderTypeId, NullableInt32);
            writer.WritePropertyName(PropName_orderTermId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderTermId, NullableInt32);
            writer.WritePropertyName(PropName_orderCategoryId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderCategoryId, NullableInt32);
            writer.WritePropertyName(PropName_accountingClassId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.AccountingClassId, NullableInt32);
            writer.WritePropertyName(PropName_promotionId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.PromotionId, NullableInt32);
            writer.WritePropertyName(PropName_inventoryLocationId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.InventoryLocationId, NullableInt32);
            writer.WritePropertyName(PropName_taxCodeId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.TaxCodeId, NullableInt32);
            // WriteString writes a JSON null when the string value is null, so an empty Notes is
            // sent as "notes":null rather than being left out.
            writer.WriteString(PropName_notes, value.Notes);
            writer.WriteString(PropName_memo, value.Memo);
            writer.WriteString(PropName_shipToName, value.ShipToName);
            writer.WriteString(PropName_shipToAddress, value.ShipToAddress);
            writer.WriteString(PropName_shipToAddress2, value.ShipToAddress2);
            writer.WriteString(PropName_shipToCity, value.ShipToCity);
            writer.WriteString(PropName_shipToState, value.ShipToState);
            writer.WriteString(PropName_shipToPostalCode, value.ShipToPostalCode);
            writer.WriteString(PropName_shipToCounty, value.ShipToCounty);
            // The object must be closed here. Without it, the writer is left inside an unfinished
            // object and any later output would be malformed.
            writer.WriteEndObject();
        }
        // The metadata is fetched lazily on first access, then reused for every later call on this
        // context instance.
        public JsonTypeInfo<OrderPaymentDto> OrderPaymentDto
        {
            // The cast assumes Options returns metadata for exactly OrderPaymentDto. The
            // assignment inside the null-coalescing expression stores the result so the lookup
            // runs only once.
            get => _OrderPaymentDto ?? (_OrderPaymentDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderPaymentDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Orders.OrderPaymentDto)));
        }

        // Builds the OrderPaymentDto metadata. It prefers a custom converter registered on the
        // options, and otherwise falls back to object metadata built from a parameterless
        // constructor and per-property initialisers.
        private JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderPaymentDto> Create_OrderPaymentDto(JsonSerializerOptions options)
        {
            // When a converter for OrderPaymentDto is registered in options at runtime, the object
            // metadata below is skipped and the converter-based type info is used instead.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Orders.OrderPaymentDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderPaymentDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Orders.OrderPaymentDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Orders.OrderPaymentDto>
                {
                    // Deserialization creates an empty instance and then sets properties one by
                    // one. No constructor parameters are bound, which is why the parameterized
                    // creator stays null.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Orders.OrderPaymentDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => OrderPaymentDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Orders.OrderPaymentDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = OrderPaymentDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Orders.OrderPaymentDto>(options, objectInfo);
                // Resetting to default means numbers must appear as JSON numbers. Quoted numeric
                // strings are not accepted unless an option elsewhere overrides this.
                jsonTypeInfo.NumberHandling = default;
            }

            // This marks the metadata as coming from this context, and it holds for both branches
            // above, including the custom-converter case.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
