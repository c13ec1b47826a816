/*
 * Supplies System.Text.Json serialization metadata for order, commission, payroll, search and
 * fulfillment DTOs, and turns off the warnings for unread constructor parameters and uninitialized
 * non-nullable members. AdvancedOrderSearchRequestDtoSerializeHandler writes a search request
 * straight to a Utf8JsonWriter in a fixed property order. It passes nested objects and lists to
 * other handlers and scalar values to JsonSerializer with typed metadata from this context. The
 * AdvancedOrderSearchResultDto property fetches and caches its metadata through Options.
 * Create_AdvancedOrderSearchResultDto builds that metadata unless a runtime converter takes over,
 * and in both cases binds the result to this context.
 */
#pragma warning disable CS9113, CS8618

namespace Galtaro.Api.Client.Serialization
{
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto;
    using global::Galtaro.Data.Dto.Entities.Search;
    using global::Galtaro.Data.Dto.Orders;
    using global::Galtaro.Data.Dto.Orders.Actions;
    using global::Galtaro.Data.Dto.Orders.Fulfillment;
    using global::Galtaro.Data.Dto.Orders.Search;
    using global::Galtaro.Data.Dto.PetContainment;

    // The camelCase policy turns a member such as PostalCode into "postalCode", and WriteIndented
    // false keeps output on a single line. Each JsonSerializable entry gets its own metadata, so a
    // List<T> or PagedResult<T> needs its own entry besides its element type.
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(OrderInformationDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Actions.OrderActionConfigDto))]
    [JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Orders.Actions.OrderActionConfigDto>))]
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
        // Writes every property on each call, including those whose values are null, so the JSON
        // always carries the full set of keys in this order. Handlers that write nested members
        // share the same writer, so all output lands in one JSON object.
        private void AdvancedOrderSearchRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Orders.Search.AdvancedOrderSearchRequestDto? value)
        {
            #nullable disable
            // A null request becomes the JSON literal null instead of an empty object, and nothing
            // else is written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // Everything up to WriteEndObject must sit between this call and the closing call, or
            // the writer is left with an unbalanced object.
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_paging);
            // Paging is written by its own handler right after the property name, so the nested
            // value fills the slot the name opened.
            AdvancedSearchPagingSerializeHandler(writer, value.Paging);
            writer.WritePropertyName(PropName_columnFilters);
            ListSearchColumnFilterSerializeHandler(writer, value.ColumnFilters);
            writer.WritePropertyName(PropName_companyId);
            // Nullable ids go through JsonSerializer with the NullableInt32 metadata, so an unset
            // CompanyId comes out as "companyId": null and is not dropped.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.CompanyId, NullableInt32);
            writer.WritePropertyName(PropName_orderId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderId, NullableInt32);
            writer.WritePropertyName(PropName_orderStatusId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderStatusId, NullableInt32);
            writer.WritePropertyName(PropName_orderCategoryId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderCategoryId, NullableInt32);
            writer.WritePropertyName(PropName_accountingClassId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.AccountingClassId, NullableInt32);
            writer.WritePropertyName(PropName_inventoryLocationId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.InventoryLocationId, NullableInt32);
            // PostalCode is a string and is written with WriteString, which writes the name and
            // value in one call; a null PostalCode becomes JSON null.
            writer.WriteString(PropName_postalCode, value.PostalCode);
            writer.WritePropertyName(PropName_orderRoleId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderRoleId, NullableInt32);
            writer.WritePropertyName(PropName_orderEntityId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderEntityId, NullableInt32);
            writer.WritePropertyName(PropName_total);
            // Total and TotalComparison form a pair: the amount is a nullable decimal, and the
            // operator says how to compare it. Both are written even when only one is set.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Total, NullableDecimal);
            writer.WritePropertyName(PropName_totalComparison);
            // The comparison operator uses its own nullable metadata, so how its values look in
            // JSON depends on that type info and not on this handler.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.TotalComparison, NullableSearchComparisonOperator);
            writer.WritePropertyName(PropName_balance);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Balance, NullableDecimal);
            writer.WritePropertyName(PropName_balanceComparison);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.BalanceComparison, NullableSearchComparisonOperator);
            writer.WritePropertyName(PropName_orderDateFrom);
            // The date bounds use NullableDateOnly, so each is a date without a time part, or null
            // when that end of the range is open.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderDateFrom, NullableDateOnly);
            writer.WritePropertyName(PropName_orderDateTo);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.OrderDateTo, NullableDateOnly);
            writer.WritePropertyName(PropName_installedDateFrom);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.InstalledDateFrom, NullableDateOnly);
            writer.WritePropertyName(PropName_installedDateTo);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.InstalledDateTo, NullableDateOnly);
            writer.WritePropertyName(PropName_orderTypeIds);
            // The four id lists all go through the same list handler, so any change to how an int
            // list is written affects all of them at once.
            ListInt32SerializeHandler(writer, value.OrderTypeIds);
            writer.WritePropertyName(PropName_entityTagIds);
            ListInt32SerializeHandler(writer, value.EntityTagIds);
            writer.WritePropertyName(PropName_entityGroupIds);
            ListInt32SerializeHandler(writer, value.EntityGroupIds);
            writer.WritePropertyName(PropName_promotionIds);
            ListInt32SerializeHandler(writer, value.PromotionIds);
            // Closes the object opened at the start of the handler; after this the writer is back
            // at the level where the handler was called.
            writer.WriteEndObject();
            #nullable restore
        }

        // Public accessor for the result DTO's metadata, for use with JsonSerializer overloads
        // that take a JsonTypeInfo.
        public JsonTypeInfo<AdvancedOrderSearchResultDto> AdvancedOrderSearchResultDto
        {
            // The first read asks Options for the metadata and stores it in the backing field;
            // later reads return the stored instance. The cast is needed because GetTypeInfo
            // returns the non-generic JsonTypeInfo.
            get => _AdvancedOrderSearchResultDto ??= (JsonTypeInfo<AdvancedOrderSearchResultDto>)Options.GetTypeInfo(typeof(AdvancedOrderSearchResultDto));
        }

        // Builds the metadata for the result DTO against the given options. The Options lookup in
        // the property above is what leads to it.
        private JsonTypeInfo<AdvancedOrderSearchResultDto> Create_AdvancedOrderSearchResultDto(JsonSerializerOptions options)
        {
            // If the options carry a converter for this type,
            // TryGetTypeInfoForRuntimeCustomConverter returns metadata built around that
            // converter, and the object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<AdvancedOrderSearchResultDto>(options, out JsonTypeInfo<AdvancedOrderSearchResultDto> jsonTypeInfo))
            {
                // Describes the type through a parameterless constructor, property metadata built
                // on demand by AdvancedOrderSearchResultDtoPropInit, and a direct serialize
                // handler for writing. Empty polymorphism options mean no derived types are
                // recognized.
                JsonObjectInfoValues<AdvancedOrderSearchResultDto> objectInfo = new JsonObjectInfoValues<AdvancedOrderSearchResultDto>
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Orders.Search.AdvancedOrderSearchResultDto(),
                    PropertyMetadataInitializer = _ => AdvancedOrderSearchResultDtoPropInit(options),
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Orders.Search.AdvancedOrderSearchResultDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = AdvancedOrderSearchResultDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };

                // Turns the description into usable metadata tied to the same options instance
                // that was passed in.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Null sets no number handling for this type, so the setting from the options
                // applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both paths, so metadata from a runtime converter is also marked as coming
            // from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
