/*
 * Tells System.Text.Json how to read and write RecurringDto through typed lambdas rather than
 * reflection over its members. RecurringJsonContext lists the DTO types it can handle and fixes
 * camelCase names with compact output. RecurringDtoPropInit turns each RecurringDto property into
 * a JsonPropertyInfo bound to the JsonSerializerOptions passed in, so any converter, ignore rule
 * or number handling an entry leaves unset comes from those options. Two entries,
 * FrequencyTypeName and History, are then marked as not accepting null.
 */
#nullable enable
#pragma warning disable CS0618, CS0612, CS0169, CS0219, CS0414, CS0101 // Suppress warnings from obsolete members and unused fields in generated code

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using System.Collections.Concurrent;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto;
    using Galtaro.Data.Dto.Recurring;
    using Galtaro.Data.Dto.Recurring.Enums;
    using Galtaro.Data.Helpers;

    // These options apply to every type listed below. Because every entry in RecurringDtoPropInit
    // leaves JsonPropertyName null, the camelCase policy sets each JSON key: "RecurringId" is
    // written and read as "recurringId", and "HasOrder" as "hasOrder". WriteIndented = false
    // writes each object on a single line with no extra whitespace. Each listed type, including
    // the closed generics PagedResult<RecurringDto> and List<FrequencyTypeDto>, must appear here
    // before this context can supply metadata for it.
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, GenerationMode = JsonSourceGenerationMode.Default, WriteIndented = false)]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PagedResult<Galtaro.Data.Dto.Recurring.RecurringDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringPaymentConfigDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringEventConfigDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringHistoryDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.FrequencyTypeDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Recurring.FrequencyTypeDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.PaymentAccountOptionDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Recurring.PaymentAccountOptionDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringProcessPreviewDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringPendingItemDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringOrderLineDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringPaymentQueueItemDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.DeleteQueuedPaymentResultDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RemoveRecurringEventResultDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringProcessRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringProcessResultDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringProcessLineDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringChargePlanRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringChargePlanDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringChargeBatchDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringPaymentChargeRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringPaymentChargeItemDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringPaymentChargeResultDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.RecurringPaymentChargeLineDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.UpdateRecurringCardRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Recurring.UpdateRecurringCardResultDto))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class RecurringJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        // Builds the property table for RecurringDto: twenty JsonPropertyInfo objects, one per
        // public property, stored at fixed indexes 0 to 19. Each entry pairs a static getter and
        // setter lambda with the property's name and type, and
        // JsonMetadataServices.CreatePropertyInfo binds it to the given options. Each call creates
        // a new array and caches nothing, so the result depends only on the options argument. No
        // entry sets an order, so on write the properties appear in array order, RecurringId first
        // and History last.
        [DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
        private static JsonPropertyInfo[] RecurringDtoPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of entries filled below. Adding a property without
            // raising it throws IndexOutOfRangeException at the new index. Raising it without
            // filling the extra slot leaves a null element in the returned array.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[20];

            // RecurringId is an int. Converter = null makes the serializer use the int converter
            // from the options, and a default NumberHandling means a quoted number such as "42" is
            // rejected unless the options allow reading numbers from strings. The getter and
            // setter cast obj straight to RecurringDto, so they assume the owning object is always
            // that type. AttributeProviderFactory runs only when attributes are requested. It
            // looks up the property by name with return type int and no index parameters, so
            // renaming the property without updating the string makes the lookup return null.
            JsonPropertyInfoValues<int> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).RecurringId,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).RecurringId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RecurringId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("RecurringId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), System.Array.Empty<System.Type>(), null),
            };

            // The generic argument must match the type of info0. CreatePropertyInfo<int> is what
            // ties the int getter and setter to an int converter taken from the options.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // EntityId is a second plain int, handled exactly like RecurringId and written under
            // the key "entityId".
            JsonPropertyInfoValues<int> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).EntityId,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).EntityId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("EntityId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), System.Array.Empty<System.Type>(), null),
            };

            // Stored at index 1, so it is written second, right after "recurringId".
            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            // CompanyId is another int with no attribute-driven settings. IgnoreCondition =
            // default leaves it to the options' DefaultIgnoreCondition whether a zero value is
            // written or skipped.
            JsonPropertyInfoValues<int> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).CompanyId,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).CompanyId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CompanyId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("CompanyId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), System.Array.Empty<System.Type>(), null),
            };

            // Index 2 in the table.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<int>(options, info2);

            // StartDate is a non-nullable DateOnly. With Converter = null it uses the built-in
            // DateOnly converter, which reads and writes an ISO 8601 calendar date string with no
            // time part. Because it is a value type, a JSON null cannot be assigned to it and
            // reading one fails.
            JsonPropertyInfoValues<global::System.DateOnly> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).StartDate,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).StartDate = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "StartDate",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("StartDate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateOnly), System.Array.Empty<System.Type>(), null),
            };

            // The DateOnly generic argument selects the non-nullable date converter for index 3.
            properties[3] = JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly>(options, info3);

            // EndDate is a DateOnly?, so JSON null is accepted on read and a missing end date is
            // written as null. Whether null is written at all depends on the options'
            // DefaultIgnoreCondition, since this entry sets none.
            JsonPropertyInfoValues<global::System.DateOnly?> info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).EndDate,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).EndDate = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EndDate",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("EndDate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateOnly?), System.Array.Empty<System.Type>(), null),
            };

            // The nullable generic argument wraps the DateOnly converter in nullable handling,
            // which is what allows null at index 4.
            properties[4] = JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly?>(options, info4);

            // NextDate has the same DateOnly? shape as EndDate. A null value is read and written
            // the same way, under the key "nextDate".
            JsonPropertyInfoValues<global::System.DateOnly?> info5 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).NextDate,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).NextDate = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "NextDate",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("NextDate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateOnly?), System.Array.Empty<System.Type>(), null),
            };

            // Index 5.
            properties[5] = JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly?>(options, info5);

            // Frequency is a plain int with no range applied by this entry. Any int in the JSON,
            // including zero or a negative number, is assigned unchanged through the setter.
            JsonPropertyInfoValues<int> info6 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).Frequency,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).Frequency = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Frequency",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("Frequency", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), System.Array.Empty<System.Type>(), null),
            };

            // Index 6.
            properties[6] = JsonMetadataServices.CreatePropertyInfo<int>(options, info6);

            // FrequencyTypeId is another int with the same default number handling. It is stored
            // independently of FrequencyTypeName, and nothing here keeps the two consistent.
            JsonPropertyInfoValues<int> info7 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).FrequencyTypeId,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).FrequencyTypeId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FrequencyTypeId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("FrequencyTypeId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), System.Array.Empty<System.Type>(), null),
            };

            // Index 7.
            properties[7] = JsonMetadataServices.CreatePropertyInfo<int>(options, info7);

            // FrequencyTypeName is typed string? in this metadata, but the two flags set just
            // after creation mark it as not accepting null. The AttributeProviderFactory looks it
            // up with typeof(string), because a nullable reference annotation does not change the
            // runtime type.
            JsonPropertyInfoValues<string?> info8 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).FrequencyTypeName,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).FrequencyTypeName = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FrequencyTypeName",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("FrequencyTypeName", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<System.Type>(), null),
            };

            // Index 8. The nullability flags that follow must be set on this created object and
            // cannot be set through info8.
            properties[8] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info8);
            // IsGetNullable = false means writing a null FrequencyTypeName is treated as a
            // violation. It is enforced only when the options have RespectNullableAnnotations
            // enabled, in which case serializing a RecurringDto whose FrequencyTypeName is null
            // throws JsonException. Otherwise this flag has no visible effect.
            properties[8].IsGetNullable = false;
            // IsSetNullable = false applies the same rule on read. With RespectNullableAnnotations
            // enabled, "frequencyTypeName": null in the input throws JsonException instead of
            // storing null. A JSON object that simply omits the key is not affected by this flag.
            properties[8].IsSetNullable = false;

            // Note is a string? that keeps the default nullable flags, unlike FrequencyTypeName. A
            // null Note can always be read and written, even when RespectNullableAnnotations is
            // on.
            JsonPropertyInfoValues<string?> info9 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).Note,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).Note = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Note",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("Note", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<System.Type>(), null),
            };

            // Index 9.
            properties[9] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info9);

            // Status is of the enum RecurringStatus. With Converter = null, the default enum
            // converter writes the underlying number, not the member name, unless the options
            // register a converter such as JsonStringEnumConverter. In that default, reading
            // accepts any integer in the enum's underlying range, even one with no named member.
            JsonPropertyInfoValues<RecurringStatus> info10 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).Status,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).Status = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Status",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("Status", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(RecurringStatus), System.Array.Empty<System.Type>(), null),
            };

            // Index 10. The enum generic argument is what makes the options resolve an enum
            // converter for this slot.
            properties[10] = JsonMetadataServices.CreatePropertyInfo<RecurringStatus>(options, info10);

            // ActionType is a second enum, RecurringActionType. It follows the same converter
            // resolution as Status, so switching the options to string enums changes both
            // properties at once.
            JsonPropertyInfoValues<RecurringActionType> info11 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).ActionType,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).ActionType = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ActionType",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("ActionType", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(RecurringActionType), System.Array.Empty<System.Type>(), null),
            };

            // Index 11.
            properties[11] = JsonMetadataServices.CreatePropertyInfo<RecurringActionType>(options, info11);

            // HasOrder is a bool. It reads and writes only JSON true or false, so a string such as
            // "true" or a number fails to deserialize.
            JsonPropertyInfoValues<bool> info12 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).HasOrder,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).HasOrder = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "HasOrder",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("HasOrder", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), System.Array.Empty<System.Type>(), null),
            };

            // Index 12.
            properties[12] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info12);

            // HasPayment is a bool with the same true/false rule. This entry does not link it to
            // PaymentConfig: the flag and the config object are read independently.
            JsonPropertyInfoValues<bool> info13 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).HasPayment,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).HasPayment = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "HasPayment",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("HasPayment", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), System.Array.Empty<System.Type>(), null),
            };

            // Index 13.
            properties[13] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info13);

            // HasEvent is a bool with the same shape. It is read independently of EventConfig and
            // RemoveEvent.
            JsonPropertyInfoValues<bool> info14 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).HasEvent,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).HasEvent = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "HasEvent",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("HasEvent", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), System.Array.Empty<System.Type>(), null),
            };

            // Index 14.
            properties[14] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info14);

            // OrderConfig holds a nested RecurringOrderConfigDto. Its contents are read and
            // written with that type's own metadata from the same options, which works because the
            // type appears in the context's attribute list. Null is allowed and is written as JSON
            // null.
            JsonPropertyInfoValues<Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto?> info15 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).OrderConfig,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).OrderConfig = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OrderConfig",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("OrderConfig", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto), System.Array.Empty<System.Type>(), null),
            };

            // Index 15. The nullable reference type argument keeps the default nullable flags, so
            // no JsonException arises for a null config.
            properties[15] = JsonMetadataServices.CreatePropertyInfo<Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto?>(options, info15);

            // PaymentConfig is a nested RecurringPaymentConfigDto that may be null. It is handled
            // like OrderConfig through its own registered metadata.
            JsonPropertyInfoValues<Galtaro.Data.Dto.Recurring.RecurringPaymentConfigDto?> info16 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).PaymentConfig,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).PaymentConfig = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PaymentConfig",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("PaymentConfig", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Galtaro.Data.Dto.Recurring.RecurringPaymentConfigDto), System.Array.Empty<System.Type>(), null),
            };

            // Index 16.
            properties[16] = JsonMetadataServices.CreatePropertyInfo<Galtaro.Data.Dto.Recurring.RecurringPaymentConfigDto?>(options, info16);

            // EventConfig is a nested RecurringEventConfigDto that may be null, with the same
            // nested handling and null rule as the other two config properties.
            JsonPropertyInfoValues<Galtaro.Data.Dto.Recurring.RecurringEventConfigDto?> info17 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).EventConfig,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).EventConfig = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EventConfig",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("EventConfig", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Galtaro.Data.Dto.Recurring.RecurringEventConfigDto), System.Array.Empty<System.Type>(), null),
            };

            // Index 17.
            properties[17] = JsonMetadataServices.CreatePropertyInfo<Galtaro.Data.Dto.Recurring.RecurringEventConfigDto?>(options, info17);

            // RemoveEvent is a bool, read and written as a JSON literal like the Has flags.
            JsonPropertyInfoValues<bool> info18 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).RemoveEvent,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).RemoveEvent = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RemoveEvent",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("RemoveEvent", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), System.Array.Empty<System.Type>(), null),
            };

            // Index 18.
            properties[18] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info18);

            // History is a List<RecurringHistoryDto>. On read, the setter replaces the whole list
            // with a new one built from the JSON array. Each element is handled by
            // RecurringHistoryDto's registered metadata, and an empty JSON array produces an empty
            // list.
            JsonPropertyInfoValues<global::System.Collections.Generic.List<Galtaro.Data.Dto.Recurring.RecurringHistoryDto>> info19 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Recurring.RecurringDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).History,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Recurring.RecurringDto)obj).History = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "History",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Recurring.RecurringDto).GetProperty("History", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.Recurring.RecurringHistoryDto>), System.Array.Empty<System.Type>(), null),
            };

            // Index 19, the last slot, which is why the array length is 20.
            properties[19] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<Galtaro.Data.Dto.Recurring.RecurringHistoryDto>>(options, info19);
            // Marks History as not accepting null on write. With RespectNullableAnnotations on,
            // serializing a RecurringDto whose History is null throws JsonException instead of
            // writing "history": null.
            properties[19].IsGetNullable = false;
            // On read, with RespectNullableAnnotations on, "history": null throws JsonException.
            // If the key is missing, the setter is never called and History keeps whatever the
            // RecurringDto instance already holds.
            properties[19].IsSetNullable = false;

            // The array is returned fully populated, and its index order is the order in which
            // properties are written.
            return properties;
        }
    }
}
#pragma warning restore CS0618, CS0612, CS0169, CS0219, CS0414, CS0101
#nullable restore
