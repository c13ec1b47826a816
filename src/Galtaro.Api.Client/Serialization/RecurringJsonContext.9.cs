/*
 * Declares a System.Text.Json source-generated serializer context for the recurring DTOs, so these
 * types can be serialized and deserialized through compile-time metadata instead of runtime
 * reflection. The generator completes the partial class, and callers pass
 * RecurringJsonContext.Default or one of its typed JsonTypeInfo properties to JsonSerializer
 * methods.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Api.Client.Serialization
{
    // Default mode emits both metadata and fast-path writers. CamelCase turns a property named
    // Amount into amount on output and expects that name on input. Without WriteIndented the
    // output is compact, with no whitespace. Each closed generic, such as
    // PagedResult<RecurringDto> or List<FrequencyTypeDto>, must be listed itself to be used as a
    // root type.
    [JsonSourceGenerationOptions(
        GenerationMode = JsonSourceGenerationMode.Default,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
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
    public partial class RecurringJsonContext : JsonSerializerContext { }
}
