/*
 * Gives the order API client a System.Text.Json serialization context whose metadata the source
 * generator builds at compile time. This lets order, payment, commission payroll, return, entity,
 * search and fulfillment DTOs be serialized and deserialized without runtime reflection. Callers
 * pass a generated type info to JsonSerializer, such as the property on OrderJsonContext.Default
 * for the type they need. Every listed type shares the same options: compact output with no
 * indentation and a camelCase property naming policy.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Api.Client.Serialization;

[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
[JsonSerializable(typeof(Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
[JsonSerializable(typeof(AdvancedOrderSearchResultDto))]
[JsonSerializable(typeof(AdvancedOrderSearchRowDto))]
[JsonSerializable(typeof(AdvancedOrderRoleEntityDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto))]
[JsonSerializable(typeof(OrderFulfillmentStatusChangeRequestDto))]
[JsonSerializable(typeof(OrderFulfillmentStatusHistoryDto))]
[JsonSerializable(typeof(List<OrderFulfillmentStatusHistoryDto>))]
public partial class OrderJsonContext : JsonSerializerContext;
