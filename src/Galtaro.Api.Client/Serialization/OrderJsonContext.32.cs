#pragma warning disable CS8765, CS8644

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Api.Client.Serialization
{
    // Each attribute adds one root type to the context. Types reached through the properties of a
    // listed root get metadata as well, but a type serialized at the top level needs its own
    // entry. That is why List<T> and PagedResult<OrderListItemDto> sit beside their element types:
    // a body that is a bare List<OrderPaymentDto>, for example, needs that exact entry. Asking
    // this context for a type it holds no metadata for fails at run time, so add an entry whenever
    // a new top-level request or response shape is introduced.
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
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    public partial class OrderJsonContext : JsonSerializerContext
    {
    }
}
