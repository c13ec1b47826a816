using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Source-generated JSON serialization context for Order DTOs.
    /// </summary>
    [JsonSourceGenerationOptions(
        WriteIndented = false,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        GenerationMode = JsonSourceGenerationMode.Default)]
    [JsonSerializable(typeof(OrderInformationDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Actions.OrderActionConfigDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Orders.Actions.OrderActionConfigDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Actions.OrderItemImportPreviewRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Actions.OrderItemImportPreviewDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Actions.OrderItemImportCommitRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Actions.OrderItemImportResultDto))]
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
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusChangeRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto>))]
    public partial class OrderJsonContext : JsonSerializerContext {
    }
}
