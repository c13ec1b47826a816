/*
 * Gives System.Text.Json a build-time source-generated serialization context for the
 * recurring-order, payment, event, charge and queue DTOs, along with the paged and list shapes
 * that carry them. The class stays empty and partial because the System.Text.Json source generator
 * fills in its type-info members. Callers hand this context to serializer calls so that JSON
 * handling works from precomputed metadata instead of runtime reflection.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Api.Client.Serialization
{

    // Property names are written in camelCase, and output has no indentation. Default mode
    // produces both metadata and fast-path code. Each generic shape, such as
    // PagedResult<RecurringDto> or List<FrequencyTypeDto>, must be listed as its own closed type,
    // so a new collection or wrapper needs its own attribute.
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        GenerationMode = JsonSourceGenerationMode.Default,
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
    public partial class RecurringJsonContext : JsonSerializerContext;
}
