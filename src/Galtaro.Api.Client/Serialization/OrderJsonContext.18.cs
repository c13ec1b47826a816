/*
 * Supplies compile-time System.Text.Json metadata for the order, order-item, payment,
 * commission-payroll, order-search and fulfillment DTOs, so the API client can serialize and
 * deserialize them without runtime reflection. The source generator reads the attributes below and
 * fills in the rest of this partial class, giving it a generated property for each listed root
 * type (for example, OrderJsonContext.Default.OrderInformationDto). Types reached through the
 * properties of a listed type also get generated metadata. A type that is neither listed nor
 * reachable has no metadata here, so serializing it through this context fails. Any new DTO sent
 * or received directly needs its own JsonSerializable entry.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto;

namespace Galtaro.Api.Client.Serialization;

// These options are fixed into the generated code and apply to every type in the context. With
// CamelCase, a property such as OrderId is written and matched as "orderId", so the server's JSON
// must use the same casing unless case-insensitive matching is set elsewhere. WriteIndented false
// gives compact single-line output. Default mode lets the generator produce both metadata and,
// where it can, fast-path serialization code. List and PagedResult entries are listed separately
// so that those collections can be handled as top-level request or response bodies.
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
// ── Top-level DTOs serialized directly ──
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
}
