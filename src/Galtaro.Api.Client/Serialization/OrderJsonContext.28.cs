/*
 * Declares a System.Text.Json source-generated serializer context for order payloads: order
 * details, items, entities and roles, payments, commissions and payroll, search requests and
 * results, fulfillment status history, and lookups such as types, terms and statuses. At build
 * time the generator reads the attributes on the partial class and emits typed metadata. Callers
 * then hand the context's generated type info to JsonSerializer instead of relying on runtime
 * reflection. Payloads serialized through this context use camelCase property names and compact,
 * unindented output.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Api.Client.Serialization;

// Each type used as the top-level value of a serialize or deserialize call needs its own
// JsonSerializable entry. That is why List<...> wrappers, PagedResult<OrderListItemDto>, string
// and List<string> are listed alongside their element types. Types reachable only through
// properties of listed types get metadata generated with them. Asking this context for an unlisted
// root type fails at run time, not at build time. The class must stay partial so the generator can
// add its members. Under the camelCase policy, a property named OrderId is written and read as
// "orderId".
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
[JsonSerializable(typeof(AdvancedSearchTokenDto))]
[JsonSerializable(typeof(AdvancedOrderSearchResultDto))]
[JsonSerializable(typeof(AdvancedOrderSearchRowDto))]
[JsonSerializable(typeof(AdvancedOrderRoleEntityDto))]
[JsonSerializable(typeof(AdvancedEntityAddressDto))]
[JsonSerializable(typeof(OrderFulfillmentStatusChangeRequestDto))]
[JsonSerializable(typeof(OrderFulfillmentStatusHistoryDto))]
[JsonSerializable(typeof(List<OrderFulfillmentStatusHistoryDto>))]
public partial class OrderJsonContext : JsonSerializerContext;
