/*
 * Declares a System.Text.Json source-generated serializer context for the recurring DTOs listed
 * below, so their serialization metadata is produced at compile time rather than by runtime
 * reflection. The generator completes this partial class with a type-info property per listed
 * type, which callers hand to JsonSerializer.
 */
#nullable disable
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Api.Client.Serialization;

// Default mode emits both metadata and fast-path writers, camelCase writes a property Name as
// name, and WriteIndented false keeps output on one line. Closed generics such as
// PagedResult<RecurringDto> are separate roots, because listing RecurringDto alone does not give
// the context metadata for its wrappers.
[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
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
public partial class RecurringJsonContext : JsonSerializerContext
{
}
