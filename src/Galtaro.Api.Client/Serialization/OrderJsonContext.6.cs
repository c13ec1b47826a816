/*
 * Gives System.Text.Json compile-time serialization metadata for the order, commission payroll,
 * order entity, advanced order search and fulfillment DTOs that the API client sends and receives.
 * Each JsonSerializable attribute makes the source generator emit type info for that exact type,
 * plus the types reachable through its properties. Callers use the generated Default instance or
 * its per-type properties with JsonSerializer instead of runtime reflection. The class is partial
 * because the generator supplies its body.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Api.Client.Serialization;

// The camelCase policy applies to every generated type here, so a property such as OrderId is
// written and read as "orderId" unless a JsonPropertyName attribute overrides it. Closed generic
// forms such as List<OrderPaymentDto> and PagedResult<OrderListItemDto> are listed as separate
// entries from their element types, so a list or paged body can be handled as its own root type. A
// type that is neither listed nor reachable from a listed type gets no metadata here, so
// serializing it through this context fails.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.ConfigureBatteryPlanDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PetContainment.ConfigureBatteryPlanOptionsDto))]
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
