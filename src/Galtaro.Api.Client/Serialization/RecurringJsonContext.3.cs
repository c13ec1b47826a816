using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON context for recurring DTOs.
/// </summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
// Serialization Code Generation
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
