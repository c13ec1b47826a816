/*
 * Sets up compile-time System.Text.Json metadata for the recurring-billing DTOs, so the API client
 * can serialize and deserialize them without runtime reflection. The source generator fills in
 * this partial class with a type-info property for each listed type, all sharing one naming
 * policy; callers hand the context or those properties to JsonSerializer.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Data.Dto.Recurring.Enums;
namespace Galtaro.Api.Client.Serialization;

// With the camelCase policy, a property named Amount is written and read as "amount". List<T> and
// PagedResult<RecurringDto> are declared as their own entries because the generator produces
// metadata for each exact closed type.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
