/*
 * Declares a System.Text.Json source-generated serializer context for the order-related transfer
 * objects the API client exchanges, so their JSON metadata is produced at build time instead of
 * through runtime reflection. The attribute list is the only input: the source generator reads
 * each registered type and emits the rest of this partial class, including a typed metadata
 * property per entry. Properties of registered types are walked as well, so nested types get
 * metadata without their own entry. A root type with no entry has no metadata here, so passing it
 * to the serializer through this context fails instead of falling back to reflection.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Api.Client.Serialization
{
    // Every listed type is written with camelCase property names and no indentation, so a property
    // like OrderId goes on the wire as "orderId", and the server side must use the same names to
    // round-trip. Default mode emits both metadata and fast-path serialization code where the type
    // allows it. Lists and PagedResult are registered separately from their element types because
    // each closed generic used as a top-level request or response is its own root type needing its
    // own entry. Any new DTO sent or received at the top level must be added here before it will
    // serialize.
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
    public partial class OrderJsonContext : JsonSerializerContext;
}
