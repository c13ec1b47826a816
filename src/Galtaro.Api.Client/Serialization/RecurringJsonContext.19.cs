using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Data.Dto.Recurring.Enums;

namespace Galtaro.Api.Client.Serialization;

// Source-generated JSON metadata for all recurring payment types.
// PropertyNamingPolicy = CamelCase is set once here, so callers should NOT also pass
// CamelCase on System.Text.Json.JsonSerializerOptions when using these types.
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
