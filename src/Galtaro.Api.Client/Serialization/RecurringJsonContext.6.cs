/*
 * Declares a System.Text.Json source-generated serializer context for the recurring order,
 * payment, event and charge data transfer types, so their serialization metadata is built at
 * compile time instead of by reflection. The source generator fills in this empty partial class
 * with a type-info member for each listed type.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Api.Client.Serialization;

// The camelCase policy applies to every listed type, so a property named TotalAmount is written
// and read as totalAmount. Closed generic types such as PagedResult<RecurringDto> and
// List<FrequencyTypeDto> are listed separately because metadata is generated only for named types
// and those reachable from them. Serializing any other type through this context fails.
[System.Text.Json.Serialization.JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(RecurringDto))]
[JsonSerializable(typeof(PagedResult<RecurringDto>))]
[JsonSerializable(typeof(RecurringOrderConfigDto))]
[JsonSerializable(typeof(RecurringPaymentConfigDto))]
[JsonSerializable(typeof(RecurringEventConfigDto))]
[JsonSerializable(typeof(RecurringHistoryDto))]
[JsonSerializable(typeof(FrequencyTypeDto))]
[JsonSerializable(typeof(List<FrequencyTypeDto>))]
[JsonSerializable(typeof(PaymentAccountOptionDto))]
[JsonSerializable(typeof(List<PaymentAccountOptionDto>))]
[JsonSerializable(typeof(RecurringProcessPreviewDto))]
[JsonSerializable(typeof(RecurringPendingItemDto))]
[JsonSerializable(typeof(RecurringOrderLineDto))]
[JsonSerializable(typeof(RecurringPaymentQueueItemDto))]
[JsonSerializable(typeof(DeleteQueuedPaymentResultDto))]
[JsonSerializable(typeof(RemoveRecurringEventResultDto))]
[JsonSerializable(typeof(RecurringProcessRequestDto))]
[JsonSerializable(typeof(RecurringProcessResultDto))]
[JsonSerializable(typeof(RecurringProcessLineDto))]
[JsonSerializable(typeof(RecurringChargePlanRequestDto))]
[JsonSerializable(typeof(RecurringChargePlanDto))]
[JsonSerializable(typeof(RecurringChargeBatchDto))]
[JsonSerializable(typeof(RecurringPaymentChargeRequestDto))]
[JsonSerializable(typeof(RecurringPaymentChargeItemDto))]
[JsonSerializable(typeof(RecurringPaymentChargeResultDto))]
[JsonSerializable(typeof(RecurringPaymentChargeLineDto))]
[JsonSerializable(typeof(UpdateRecurringCardRequestDto))]
[JsonSerializable(typeof(UpdateRecurringCardResultDto))]
public partial class RecurringJsonContext : JsonSerializerContext;
