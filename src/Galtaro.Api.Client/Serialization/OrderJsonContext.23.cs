/*
 * Declares a compile-time System.Text.Json metadata context for the order, payment, commission
 * payroll, return, search and fulfillment request and response types exchanged by the API client.
 * The serializer source generator fills in the partial class, so callers pass this context or one
 * of its generated type-info properties to JsonSerializer instead of relying on reflection. Each
 * closed generic, such as List<OrderRoleDto> or PagedResult<OrderListItemDto>, is its own type and
 * needs its own attribute to be used as a top-level payload. Types reached only through properties
 * of a listed type are generated as part of that graph.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;

namespace Galtaro.Api.Client.Serialization
{
    // These options apply to every type listed below. CamelCase maps a property named OrderId to
    // the JSON key "orderId" both when writing and when reading, so the server's field names must
    // follow that casing. Default generation mode emits both metadata and fast-path serialization
    // logic. WriteIndented false keeps request bodies compact with no added whitespace. Adding a
    // new DTO to the client means adding a JsonSerializable line here, plus a separate line for
    // any List or paged wrapper of it that is sent or received directly. Plain string and
    // List<string> are listed for endpoints whose whole body is one of those.
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        GenerationMode = JsonSourceGenerationMode.Default,
        WriteIndented = false
    )]
    [JsonSerializable(typeof(OrderInformationDto))]
    [JsonSerializable(typeof(OrderActionConfigDto))]
    [JsonSerializable(typeof(List<OrderActionConfigDto>))]
    [JsonSerializable(typeof(OrderItemImportPreviewRequestDto))]
    [JsonSerializable(typeof(OrderItemImportPreviewDto))]
    [JsonSerializable(typeof(OrderItemImportCommitRequestDto))]
    [JsonSerializable(typeof(OrderItemImportResultDto))]
    [JsonSerializable(typeof(OrderListItemDto))]
    [JsonSerializable(typeof(List<OrderListItemDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PagedResult<OrderListItemDto>))]
    [JsonSerializable(typeof(NewOrderRequestDto))]
    [JsonSerializable(typeof(OrderPatchRequestDto))]
    [JsonSerializable(typeof(OrderItemPatchRequestDto))]
    [JsonSerializable(typeof(UpsellFilterDto))]
    [JsonSerializable(typeof(AddOrderItemRequestDto))]
    [JsonSerializable(typeof(ReplaceOrderItemProductRequestDto))]
    [JsonSerializable(typeof(AddOrderPaymentRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.OrderPaymentDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Orders.OrderPaymentDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.OrderCommissionDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Orders.OrderCommissionDto>))]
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
    [JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.ConfigureBatteryPlanDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.ConfigureBatteryPlanOptionsDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.OrderEntityDto))]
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
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Search.AdvancedOrderSearchRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Search.AdvancedOrderSearchResultDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Search.AdvancedOrderSearchRowDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Search.AdvancedOrderRoleEntityDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusChangeRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto>))]

    public partial class OrderJsonContext : JsonSerializerContext { }
}
