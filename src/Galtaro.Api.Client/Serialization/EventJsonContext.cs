namespace Galtaro.Api.Client.Serialization;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Events.Search;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Data.Dto.Search;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto;

[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[JsonSerializable(typeof(Galtaro.Data.Dto.Events.EventInformationDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Events.NewEventDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Events.EventStatusUpdateDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PagedResult<Galtaro.Data.Dto.Events.EventInformationDto>))]
[JsonSerializableAttribute(typeof(List<EventRoleDto>))]
[JsonSerializableAttribute(typeof(EventRoleDto))]
[JsonSerializableAttribute(typeof(EventRecipientsRequestDto))]
[JsonSerializableAttribute(typeof(EventRecipientsResultDto))]
[JsonSerializableAttribute(typeof(EventRecipientSubjectDto))]
[JsonSerializableAttribute(typeof(List<PriorityDto>))]
[JsonSerializableAttribute(typeof(PriorityDto))]
[JsonSerializableAttribute(typeof(CustomFieldLinkDto))]
[JsonSerializableAttribute(typeof(List<CustomFieldLinkDto>))]
[JsonSerializableAttribute(typeof(IReadOnlyList<CustomFieldLinkDto>))]
[JsonSerializableAttribute(typeof(CustomFieldDto))]
[JsonSerializableAttribute(typeof(CustomFieldValueDto))]
[JsonSerializableAttribute(typeof(EventAdornmentEditDto))]
[JsonSerializableAttribute(typeof(List<EventAdornmentEditDto>))]
[JsonSerializableAttribute(typeof(AdvancedEventSearchRequestDto))]
[JsonSerializableAttribute(typeof(AdvancedSearchTokenDto))]
[JsonSerializableAttribute(typeof(AdvancedEventSearchResultDto))]
[JsonSerializableAttribute(typeof(AdvancedEventSearchRowDto))]
[JsonSerializableAttribute(typeof(AdvancedEntityAddressDto))]
[System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
public partial class EventJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<bool?> Create_NullableBoolean(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<bool?>(options, out JsonTypeInfo<bool?> jsonTypeInfo))
        {
            JsonConverter<bool?> converter = JsonMetadataServices.GetNullableConverter<bool>(options);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool?>(options, converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<byte[]> Create_ByteArray(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<byte[]>(options, out JsonTypeInfo<byte[]> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<byte[]>(options, JsonMetadataServices.ByteArrayConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<decimal> Create_Decimal(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<decimal>(options, out JsonTypeInfo<decimal> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<decimal>(options, JsonMetadataServices.DecimalConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<Dictionary<int, string>> Create_DictionaryInt32String(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<int, string>>(options, out JsonTypeInfo<Dictionary<int, string>> jsonTypeInfo))
        {
            JsonCollectionInfoValues<Dictionary<int, string>> collectionInfo = new()
            {
                ObjectCreator = static () => new Dictionary<int, string>(),
            };

            jsonTypeInfo = JsonMetadataServices.CreateDictionaryInfo<Dictionary<int, string>, int, string>(options, collectionInfo);
            jsonTypeInfo.NumberHandling = default;
            jsonTypeInfo.PolymorphismOptions = new();
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private JsonTypeInfo<IReadOnlyList<decimal>> Create_IReadOnlyListDecimal(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<IReadOnlyList<decimal>>(options, out JsonTypeInfo<IReadOnlyList<decimal>> jsonTypeInfo))
        {
            JsonCollectionInfoValues<IReadOnlyList<decimal>> collectionInfo = new()
            {
                SerializeHandler = IReadOnlyListDecimalSerializeHandler,
            };

            jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<IReadOnlyList<decimal>, decimal>(options, collectionInfo);
            jsonTypeInfo.NumberHandling = default;
            jsonTypeInfo.PolymorphismOptions = new();
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private void IReadOnlyListDecimalSerializeHandler(Utf8JsonWriter writer, IReadOnlyList<decimal> value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartArray();
        foreach (decimal item in value)
        {
            writer.WriteNumberValue(item);
        }

        writer.WriteEndArray();
    }

    private JsonTypeInfo<IReadOnlyList<DateOnly?>> Create_IReadOnlyListNullableDateOnly(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<IReadOnlyList<DateOnly?>>(options, out JsonTypeInfo<IReadOnlyList<DateOnly?>> jsonTypeInfo))
        {
            JsonCollectionInfoValues<IReadOnlyList<DateOnly?>> collectionInfo = new()
            {
                SerializeHandler = IReadOnlyListNullableDateOnlySerializeHandler,
            };

            jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<IReadOnlyList<DateOnly?>, DateOnly?>(options, collectionInfo);
            jsonTypeInfo.NumberHandling = default;
            jsonTypeInfo.PolymorphismOptions = new();
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private void IReadOnlyListNullableDateOnlySerializeHandler(Utf8JsonWriter writer, IReadOnlyList<DateOnly?> value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartArray();
        foreach (DateOnly? item in value)
        {
            JsonSerializer.Serialize(writer, item, NullableDateOnly);
        }

        writer.WriteEndArray();
    }

    private JsonTypeInfo<IReadOnlyList<CustomFieldLinkDto>> Create_IReadOnlyListCustomFieldLinkDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<IReadOnlyList<CustomFieldLinkDto>>(options, out JsonTypeInfo<IReadOnlyList<CustomFieldLinkDto>> jsonTypeInfo))
        {
            JsonCollectionInfoValues<IReadOnlyList<CustomFieldLinkDto>> collectionInfo = new()
            {
                SerializeHandler = IReadOnlyListCustomFieldLinkDtoSerializeHandler,
            };

            jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<IReadOnlyList<CustomFieldLinkDto>, Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>(options, collectionInfo);
            jsonTypeInfo.NumberHandling = default;
            jsonTypeInfo.PolymorphismOptions = new();
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private void IReadOnlyListCustomFieldLinkDtoSerializeHandler(Utf8JsonWriter writer, IReadOnlyList<CustomFieldLinkDto> value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartArray();
        foreach (CustomFieldLinkDto item in value)
        {
            CustomFieldLinkDtoSerializeHandler(writer, item);
        }

        writer.WriteEndArray();
    }

    private JsonTypeInfo<bool>? _Boolean;
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<bool> Boolean
    {
        get => _Boolean ??= (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool))!;
    }

    private JsonTypeInfo<bool?>? _NullableBoolean;
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<bool?> NullableBoolean
    {
        get => _NullableBoolean ??= (JsonTypeInfo<bool?>)Options.GetTypeInfo(typeof(bool?))!;
    }

    private JsonTypeInfo<byte[]>? _ByteArray;
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<byte[]> ByteArray
    {
        get => _ByteArray ??= (JsonTypeInfo<byte[]>)Options.GetTypeInfo(typeof(byte[]))!;
    }

    private JsonTypeInfo<decimal>? _Decimal;
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<decimal> Decimal
    {
        get => _Decimal ??= (JsonTypeInfo<decimal>)Options.GetTypeInfo(typeof(decimal))!;
    }

    private JsonTypeInfo<Dictionary<int, string>>? _DictionaryInt32String;
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<Dictionary<int, string>> DictionaryInt32String
    {
        get => _DictionaryInt32String ??= (JsonTypeInfo<Dictionary<int, string>>)Options.GetTypeInfo(typeof(Dictionary<int, string>))!;
    }

    private JsonTypeInfo<IReadOnlyList<decimal>>? _IReadOnlyListDecimal;
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<IReadOnlyList<decimal>> IReadOnlyListDecimal
    {
        get => _IReadOnlyListDecimal ??= (JsonTypeInfo<IReadOnlyList<decimal>>)Options.GetTypeInfo(typeof(IReadOnlyList<decimal>))!;
    }

    private JsonTypeInfo<IReadOnlyList<DateOnly?>>? _IReadOnlyListNullableDateOnly;
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<IReadOnlyList<DateOnly?>> IReadOnlyListNullableDateOnly
    {
        get => _IReadOnlyListNullableDateOnly ??= (JsonTypeInfo<IReadOnlyList<DateOnly?>>)Options.GetTypeInfo(typeof(IReadOnlyList<DateOnly?>))!;
    }

    private JsonTypeInfo<IReadOnlyList<CustomFieldLinkDto>>? _IReadOnlyListCustomFieldLinkDto;
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public JsonTypeInfo<IReadOnlyList<CustomFieldLinkDto>> IReadOnlyListCustomFieldLinkDto
    {
        get => _IReadOnlyListCustomFieldLinkDto ??= (JsonTypeInfo<IReadOnlyList<CustomFieldLinkDto>>)Options.GetTypeInfo(typeof(IReadOnlyList<CustomFieldLinkDto>))!;
    }

    private JsonTypeInfo<IReadOnlyList<AdvancedEntityAddressDto>>? _IReadOnlyListAdvancedEntityAddressDto;

    private JsonTypeInfo<IReadOnlyList<AdvancedEventSearchRowDto>>? _IReadOnlyListAdvancedEventSearchRowDto;

    private JsonTypeInfo<IReadOnlyList<int>>? _IReadOnlyListInt32;

    private JsonTypeInfo<IReadOnlyList<string>>? _IReadOnlyListString;

    private JsonTypeInfo<List<CustomFieldLinkDto>>? _ListCustomFieldLinkDto;

    private JsonTypeInfo<List<SearchRecipientDto>>? _ListSearchRecipientDto;

    private JsonTypeInfo<List<EventEntityDto>>? _ListEventEntityDto;

    private JsonTypeInfo<List<EventRecipientSubjectDto>>? _ListEventRecipientSubjectDto;

    private JsonTypeInfo<List<EventRoleDto>>? _ListEventRoleDto;

    private JsonTypeInfo<List<PriorityDto>>? _ListPriorityDto;

    private JsonTypeInfo<List<EventAdornmentEditDto>>? _ListEventAdornmentEditDto;

    private JsonTypeInfo<List<SearchColumnFilter>>? _ListSearchColumnFilter;

    private JsonTypeInfo<List<int>>? _ListInt32;

    private JsonTypeInfo<List<string>>? _ListString;

    private JsonTypeInfo<ImmutableList<EventInformationDto>>? _ImmutableListEventInformationDto;

    private JsonTypeInfo<DateOnly>? _DateOnly;

    private JsonTypeInfo<DateOnly?>? _NullableDateOnly;

    private JsonTypeInfo<DateTime>? _DateTime;

    private JsonTypeInfo<DateTime?>? _NullableDateTime;

    private JsonTypeInfo<TimeOnly>? _TimeOnly;

    private JsonTypeInfo<CustomFieldDto>? _CustomFieldDto;

    private JsonTypeInfo<CustomFieldLinkDto>? _CustomFieldLinkDto;

    private JsonTypeInfo<CustomFieldValueDto>? _CustomFieldValueDto;

    private JsonTypeInfo<EntityLiteDto>? _EntityLiteDto;

    private JsonTypeInfo<AdvancedEntityAddressDto>? _AdvancedEntityAddressDto;

    private JsonTypeInfo<AdvancedSearchTokenDto>? _AdvancedSearchTokenDto;

    private JsonTypeInfo<SearchRecipientDto>? _SearchRecipientDto;

    private JsonTypeInfo<EventCategoryDto>? _EventCategoryDto;

    private JsonTypeInfo<EventEntityDto>? _EventEntityDto;

    private JsonTypeInfo<EventInformationDto>? _EventInformationDto;

    private JsonTypeInfo<EventRecipientsRequestDto>? _EventRecipientsRequestDto;

    private JsonTypeInfo<EventRecipientsResultDto>? _EventRecipientsResultDto;

    private JsonTypeInfo<EventRecipientSubjectDto>? _EventRecipientSubjectDto;

    private JsonTypeInfo<EventRoleDto>? _EventRoleDto;

    private JsonTypeInfo<EventStatusDto>? _EventStatusDto;

    private JsonTypeInfo<EventStatusUpdateDto>? _EventStatusUpdateDto;

    private JsonTypeInfo<EventTypeDto>? _EventTypeDto;

    private JsonTypeInfo<NewEventDto>? _NewEventDto;

    private JsonTypeInfo<PriorityDto>? _PriorityDto;

    private JsonTypeInfo<AdvancedEventSearchRequestDto>? _AdvancedEventSearchRequestDto;

    private JsonTypeInfo<AdvancedEventSearchResultDto>? _AdvancedEventSearchResultDto;

    private JsonTypeInfo<AdvancedEventSearchRowDto>? _AdvancedEventSearchRowDto;

    private JsonTypeInfo<PagedResult<EventInformationDto>>? _PagedResultEventInformationDto;

    private JsonTypeInfo<EventAdornmentEditDto>? _EventAdornmentEditDto;

    private JsonTypeInfo<AdvancedSearchPaging>? _AdvancedSearchPaging;

    private JsonTypeInfo<SearchColumnFilter>? _SearchColumnFilter;

    private JsonTypeInfo<SearchFilterOperator>? _SearchFilterOperator;

    private JsonTypeInfo<SourceDto>? _SourceDto;

    private JsonTypeInfo<int>? _Int32;

    private JsonTypeInfo<int?>? _NullableInt32;

    private JsonTypeInfo<string>? _String;

    private JsonTypeInfo<string[]>? _StringArray;

    private const System.Reflection.BindingFlags InstanceMemberBindingFlags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;

    [System.Runtime.CompilerServices.UnsafeAccessor(System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Id")]
    static extern void __set_CustomFieldValueDto_Id(CustomFieldValueDto obj, int value);

    [System.Runtime.CompilerServices.UnsafeAccessor(System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Value")]
    static extern void __set_CustomFieldValueDto_Value(CustomFieldValueDto obj, string value);
}
