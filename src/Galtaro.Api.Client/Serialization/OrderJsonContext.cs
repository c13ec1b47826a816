/*
 * Provides compile-time System.Text.Json metadata for the order, payment, commission payroll,
 * fulfillment, search and related DTOs that the API client sends and receives. The source
 * generator fills in the partial class, so these types are serialized without runtime reflection.
 * Callers pass the context or one of its generated type-info properties to JsonSerializer. A type
 * used directly as a top-level payload needs its own JsonSerializable entry. This applies to
 * closed generics such as List<OrderPaymentDto> and PagedResult<OrderListItemDto>, which are
 * separate entries from their element types. Types reachable only through properties of listed
 * types get metadata generated along with them.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Enums;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Search;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Api.Client.Serialization;

// CamelCase maps a property such as OrderId to the JSON name orderId, both when writing and when
// reading. Any server payload must use the same casing to bind. WriteIndented false keeps request
// bodies compact, with no line breaks or padding. To support a new endpoint, add its request and
// response types here, plus any List or paged wrapper used at top level. Otherwise, serializing
// that type through this context fails because it has no metadata.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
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
