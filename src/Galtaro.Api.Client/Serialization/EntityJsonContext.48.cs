#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS8603
#pragma warning disable CA1809
#pragma warning disable CA1861
#pragma warning disable IL2026
#pragma warning disable IL3050

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.CustomFields;
    using global::Galtaro.Data.Dto.Entities;
    using global::Galtaro.Data.Dto.Entities.Search;
    using global::Galtaro.Data.Dto.Messaging;
    using global::Galtaro.Data.Dto;
    using global::Galtaro.Data.Dto.Search;

    /// <summary>
    /// Source generated JsonSerializerContext for Galtaro.Data.Dto types.
    /// </summary>
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(List<EntitySearchResultDto>))]
    [JsonSerializable(typeof(EntitySearchResultDto))] 
    [JsonSerializable(typeof(EntitySearchRequestDto))]
    [JsonSerializable(typeof(EntityViewHistoryDto))]
    [JsonSerializable(typeof(List<EntityViewHistoryDto>))]
    [JsonSerializable(typeof(EntityFilterLiteDto))]
    [JsonSerializable(typeof(List<EntityFilterLiteDto>))]
    [JsonSerializable(typeof(NegatableIdDto))]
    [JsonSerializable(typeof(List<NegatableIdDto>))]
    [JsonSerializable(typeof(IReadOnlyList<NegatableIdDto>))]
    [JsonSerializable(typeof(CurrentEntityDto))]
    [JsonSerializable(typeof(EntityGeneralInfoDto))]
    [JsonSerializable(typeof(EntityUpdateResult))]
    [JsonSerializable(typeof(List<CustomerPaymentAccountDto>))]
    [JsonSerializable(typeof(CustomerPaymentAccountDto))]
    [JsonSerializable(typeof(PersonUpsertResult))]
    [JsonSerializable(typeof(PersonDeleteResult))]
    [JsonSerializable(typeof(EntityPersonDto))]
    [JsonSerializable(typeof(EntityIntakeDto))]
    [JsonSerializable(typeof(EntityAddressDto))]
    [JsonSerializable(typeof(List<EntityAddressDto>))]
    [JsonSerializable(typeof(AutoGeocodeSettingDto))]
    [JsonSerializable(typeof(AddressResolveResultDto))]
    [JsonSerializable(typeof(AddressCandidateDto))]
    [JsonSerializable(typeof(List<AddressCandidateDto>))]
    [JsonSerializable(typeof(IReadOnlyList<AddressCandidateDto>))]
    [JsonSerializable(typeof(AddressGeocodeUpdateDto))]
    [JsonSerializable(typeof(SearchRecipientsRequestDto))]
    [JsonSerializable(typeof(SearchRecipientsResultDto))]
    [JsonSerializable(typeof(SearchRecipientDto))]
    [JsonSerializable(typeof(List<SearchRecipientDto>))]
    [JsonSerializable(typeof(EntityContactDto))]
    [JsonSerializable(typeof(ContactTagDto))]
    [JsonSerializable(typeof(List<ContactTagDto>))]
    [JsonSerializable(typeof(IReadOnlyList<ContactTagDto>))] 
    [JsonSerializable(typeof(List<int>))]
    [JsonSerializable(typeof(IReadOnlyList<int>))]
    [JsonSerializable(typeof(EntityCustomFieldDto))]
    [JsonSerializable(typeof(CustomerPromotionDto))]
    [JsonSerializable(typeof(CustomerCardDto))]
    [JsonSerializable(typeof(VendorCardDto))]
    [JsonSerializable(typeof(EmployeeCardDto))]
    [JsonSerializable(typeof(EntityRelationshipDto))]
    [JsonSerializable(typeof(List<EntityRelationshipDto>))]
    [JsonSerializable(typeof(IReadOnlyList<EntityRelationshipDto>))]
    [JsonSerializable(typeof(EntityRelationshipTypeDto))]
    [JsonSerializable(typeof(List<EntityRelationshipTypeDto>))]
    [JsonSerializable(typeof(IReadOnlyList<EntityRelationshipTypeDto>))]
    [JsonSerializable(typeof(EntityRelationshipUpsertDto))]
    [JsonSerializable(typeof(CustomFieldLinkDto))]
    [JsonSerializable(typeof(List<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(IReadOnlyList<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(CustomFieldDto))]
    [JsonSerializable(typeof(CustomFieldValueDto))]
    [JsonSerializable(typeof(CustomFieldAdminDto))]
    [JsonSerializable(typeof(List<CustomFieldAdminDto>))]
    [JsonSerializable(typeof(IReadOnlyList<CustomFieldAdminDto>))]
    [JsonSerializable(typeof(CustomListFieldValueDto))]
    [JsonSerializable(typeof(List<CustomListFieldValueDto>))]
    [JsonSerializable(typeof(CustomFieldLookupDto))]
    [JsonSerializable(typeof(List<CustomFieldLookupDto>))]
    [JsonSerializable(typeof(CustomFieldTemplateDto))]
    [JsonSerializable(typeof(List<CustomFieldTemplateDto>))]
    [JsonSerializable(typeof(FilterAdminDto))]
    [JsonSerializable(typeof(List<FilterAdminDto>))]
    [JsonSerializable(typeof(EntityFilterRuleDto))]
    [JsonSerializable(typeof(List<EntityFilterRuleDto>))]
    [JsonSerializable(typeof(CreateEntityResponseDto))]
    [JsonSerializable(typeof(EntityDuplicateCandidateDto))]
    [JsonSerializable(typeof(List<EntityDuplicateCandidateDto>))]
    [JsonSerializable(typeof(DuplicateContactDto))]
    [JsonSerializable(typeof(List<DuplicateContactDto>))]
    [JsonSerializable(typeof(PagedResult<EntityTimelineItemDto>))]
    [JsonSerializable(typeof(EntityTimelineItemDto))]
    [JsonSerializable(typeof(TimelineEventParticipantDto))]
    [JsonSerializable(typeof(List<TimelineEventParticipantDto>))]
#pragma warning disable XT0027
    [JsonSerializable(typeof(List<MessageAttachmentDto>))]
#pragma warning restore XT0027
    [JsonSerializable(typeof(EntityEquipmentDto))]
    [JsonSerializable(typeof(List<EntityEquipmentDto>))]
    [JsonSerializable(typeof(IReadOnlyList<EntityEquipmentDto>))]
    [JsonSerializable(typeof(EquipmentMaintenanceDto))]
    [JsonSerializable(typeof(EquipmentServiceHistoryDto))]
    [JsonSerializable(typeof(UpdateEquipmentMaintenanceScheduleRequest))]
    [JsonSerializable(typeof(SetEquipmentInactiveRequest))]
    [JsonSerializable(typeof(AdvancedEntitySearchRequestDto))]
    [JsonSerializable(typeof(AdvancedSearchTokenDto))]
    [JsonSerializable(typeof(SearchColumnValuesDto))]
    [JsonSerializable(typeof(AdvancedEntitySearchResultDto))]
    [JsonSerializable(typeof(AdvancedEntitySearchRowDto))]
    [JsonSerializable(typeof(AdvancedEntityContactDto))]
    [JsonSerializable(typeof(AdvancedEntityAddressDto))]
    [JsonSerializable(typeof(AdvancedEntityPersonDto))]
    [JsonSerializable(typeof(AdvancedCustomFieldSearchRequestDto))]
    [JsonSerializable(typeof(AdvancedCustomFieldSearchResultDto))]
    [JsonSerializable(typeof(AdvancedCustomFieldSearchRowDto))]
    [JsonSerializable(typeof(EntityMergeRequest))]
    [JsonSerializable(typeof(EntityMergePreviewDto))]
    [JsonSerializable(typeof(EntityMergeTableCountDto))]
    [JsonSerializable(typeof(List<EntityMergeTableCountDto>))]
    [JsonSerializable(typeof(EntityMergeHistoryDto))]
    [JsonSerializable(typeof(List<EntityMergeHistoryDto>))]
    [JsonSerializable(typeof(EntityMergeUndoResultDto))]
    [JsonSerializable(typeof(PossibleDuplicateDto))]
    [JsonSerializable(typeof(List<PossibleDuplicateDto>))]
    [GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class EntityJsonContext : JsonSerializerContext
    {
        private static JsonPropertyInfo[] EntityTimelineItemDtoPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[41];
            JsonPropertyInfoValues<TimelineItemType> info0 = new JsonPropertyInfoValues<TimelineItemType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).ItemType,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).ItemType = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ItemType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("ItemType", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(TimelineItemType), Array.Empty<Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            JsonPropertyInfoValues<DateTime> info1 = new JsonPropertyInfoValues<DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).Timestamp,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).Timestamp = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Timestamp",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("Timestamp", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(DateTime), Array.Empty<Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).Title,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).Title = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("Title", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            JsonPropertyInfoValues<string> info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).Subtitle,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).Subtitle = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Subtitle",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("Subtitle", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            JsonPropertyInfoValues<string> info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).Notes,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).Notes = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Notes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("Notes", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            JsonPropertyInfoValues<int?> info5 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).EventId,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).EventId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("EventId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int?), Array.Empty<Type>(), null),
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
            JsonPropertyInfoValues<string> info6 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).EventTypeName,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).EventTypeName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventTypeName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("EventTypeName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);
            JsonPropertyInfoValues<string> info7 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).EventTypeBackColor,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).EventTypeBackColor = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventTypeBackColor",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("EventTypeBackColor", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
            JsonPropertyInfoValues<string> info8 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).EventStatusName,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).EventStatusName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventStatusName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("EventStatusName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);
            JsonPropertyInfoValues<string> info9 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).EventMemo,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).EventMemo = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventMemo",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("EventMemo", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);
            JsonPropertyInfoValues<bool?> info10 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).IsComplete,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).IsComplete = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsComplete",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("IsComplete", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool?), Array.Empty<Type>(), null),
            };
            properties[10] = JsonMetadataServices.CreatePropertyInfo(options, info10);
            JsonPropertyInfoValues<bool?> info11 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).IsLocked,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).IsLocked = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsLocked",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("IsLocked", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool?), Array.Empty<Type>(), null),
            };
            properties[11] = JsonMetadataServices.CreatePropertyInfo(options, info11);
            JsonPropertyInfoValues<bool?> info12 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).IsCancelled,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).IsCancelled = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsCancelled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("IsCancelled", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool?), Array.Empty<Type>(), null),
            };
            properties[12] = JsonMetadataServices.CreatePropertyInfo(options, info12);
            JsonPropertyInfoValues<bool?> info13 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).IsTentative,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).IsTentative = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsTentative",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("IsTentative", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool?), Array.Empty<Type>(), null),
            };
            properties[13] = JsonMetadataServices.CreatePropertyInfo(options, info13);
            JsonPropertyInfoValues<DateTime?> info14 = new JsonPropertyInfoValues<DateTime?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).EventEndDate,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).EventEndDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventEndDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("EventEndDate", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(DateTime?), Array.Empty<Type>(), null),
            };
            properties[14] = JsonMetadataServices.CreatePropertyInfo(options, info14);
            JsonPropertyInfoValues<bool> info15 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "HasEventStatusFlags",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("HasEventStatusFlags", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool), Array.Empty<Type>(), null),
            };
            properties[15] = JsonMetadataServices.CreatePropertyInfo(options, info15);
            JsonPropertyInfoValues<int?> info16 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).MessageId,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).MessageId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MessageId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("MessageId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int?), Array.Empty<Type>(), null),
            };
            properties[16] = JsonMetadataServices.CreatePropertyInfo(options, info16);
            JsonPropertyInfoValues<int?> info17 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).MessageThreadId,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).MessageThreadId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MessageThreadId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("MessageThreadId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int?), Array.Empty<Type>(), null),
            };
            properties[17] = JsonMetadataServices.CreatePropertyInfo(options, info17);
            JsonPropertyInfoValues<string> info18 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).MessageDirection,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).MessageDirection = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MessageDirection",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("MessageDirection", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[18] = JsonMetadataServices.CreatePropertyInfo(options, info18);
            JsonPropertyInfoValues<string> info19 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).MessageStatus,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).MessageStatus = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MessageStatus",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("MessageStatus", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[19] = JsonMetadataServices.CreatePropertyInfo(options, info19);
            JsonPropertyInfoValues<string> info20 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).MessageBody,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).MessageBody = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MessageBody",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("MessageBody", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[20] = JsonMetadataServices.CreatePropertyInfo(options, info20);
            JsonPropertyInfoValues<string> info21 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).FromNumber,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).FromNumber = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FromNumber",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("FromNumber", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[21] = JsonMetadataServices.CreatePropertyInfo(options, info21);
            JsonPropertyInfoValues<string> info22 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).ToNumber,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).ToNumber = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ToNumber",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("ToNumber", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[22] = JsonMetadataServices.CreatePropertyInfo(options, info22);
            JsonPropertyInfoValues<string> info23 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).ThreadContactNumber,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).ThreadContactNumber = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ThreadContactNumber",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("ThreadContactNumber", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[23] = JsonMetadataServices.CreatePropertyInfo(options, info23);
            JsonPropertyInfoValues<string> info24 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).UserName,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).UserName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("UserName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[24] = JsonMetadataServices.CreatePropertyInfo(options, info24);
            JsonPropertyInfoValues<string> info25 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).ContactName,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).ContactName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ContactName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("ContactName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[25] = JsonMetadataServices.CreatePropertyInfo(options, info25);
            JsonPropertyInfoValues<int?> info26 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).UserId,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).UserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("UserId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int?), Array.Empty<Type>(), null),
            };
            properties[26] = JsonMetadataServices.CreatePropertyInfo(options, info26);
            JsonPropertyInfoValues<string> info27 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).TemplateName,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).TemplateName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TemplateName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("TemplateName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[27] = JsonMetadataServices.CreatePropertyInfo(options, info27);
            JsonPropertyInfoValues<bool?> info28 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).IsUndelivered,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).IsUndelivered = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsUndelivered",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("IsUndelivered", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool?), Array.Empty<Type>(), null),
            };
            properties[28] = JsonMetadataServices.CreatePropertyInfo(options, info28);
            JsonPropertyInfoValues<List<MessageAttachmentDto>> info29 = new JsonPropertyInfoValues<List<MessageAttachmentDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
#pragma warning disable XT0027
                Getter = static obj => ((EntityTimelineItemDto)obj).MessageMedia,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).MessageMedia = value,
#pragma warning restore XT0027
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MessageMedia",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("MessageMedia", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(List<MessageAttachmentDto>), Array.Empty<Type>(), null),
            };
            properties[29] = JsonMetadataServices.CreatePropertyInfo(options, info29);
            JsonPropertyInfoValues<int?> info30 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).SupportTicketId,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).SupportTicketId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SupportTicketId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("SupportTicketId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int?), Array.Empty<Type>(), null),
            };
            properties[30] = JsonMetadataServices.CreatePropertyInfo(options, info30);
            JsonPropertyInfoValues<int?> info31 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).OrderId,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).OrderId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("OrderId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int?), Array.Empty<Type>(), null),
            };
            properties[31] = JsonMetadataServices.CreatePropertyInfo(options, info31);
            JsonPropertyInfoValues<string> info32 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).OrderTypeName,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).OrderTypeName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderTypeName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("OrderTypeName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[32] = JsonMetadataServices.CreatePropertyInfo(options, info32);
            JsonPropertyInfoValues<string> info33 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).OrderMemo,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).OrderMemo = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderMemo",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("OrderMemo", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[33] = JsonMetadataServices.CreatePropertyInfo(options, info33);
            JsonPropertyInfoValues<decimal?> info34 = new JsonPropertyInfoValues<decimal?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).OrderTotal,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).OrderTotal = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderTotal",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("OrderTotal", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(decimal?), Array.Empty<Type>(), null),
            };
            properties[34] = JsonMetadataServices.CreatePropertyInfo(options, info34);
            JsonPropertyInfoValues<decimal?> info35 = new JsonPropertyInfoValues<decimal?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).OrderBalance,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).OrderBalance = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderBalance",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("OrderBalance", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(decimal?), Array.Empty<Type>(), null),
            };
            properties[35] = JsonMetadataServices.CreatePropertyInfo(options, info35);
            JsonPropertyInfoValues<List<TimelineEventParticipantDto>> info36 = new JsonPropertyInfoValues<List<TimelineEventParticipantDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = static obj => ((EntityTimelineItemDto)obj).EventParticipants,
                Setter = static (obj, value) => ((EntityTimelineItemDto)obj).EventParticipants = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventParticipants",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("EventParticipants", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(List<TimelineEventParticipantDto>), Array.Empty<Type>(), null),
            };
            properties[36] = JsonMetadataServices.CreatePropertyInfo(options, info36);
            JsonPropertyInfoValues<bool> info37 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "HasEventParticipants",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("HasEventParticipants", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool), Array.Empty<Type>(), null),
            };
            properties[37] = JsonMetadataServices.CreatePropertyInfo(options, info37);
            JsonPropertyInfoValues<object> info38 = new JsonPropertyInfoValues<object>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "VisibleEventParticipants",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => null,
            };
            properties[38] = JsonMetadataServices.CreatePropertyInfo(options, info38);
            properties[38].IsGetNullable = false;
            JsonPropertyInfoValues<string> info39 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventParticipantsOverflowText",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("EventParticipantsOverflowText", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[39] = JsonMetadataServices.CreatePropertyInfo(options, info39);
            properties[39].IsGetNullable = false;
            JsonPropertyInfoValues<string> info40 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EntityTimelineItemDto),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventParticipantsOverflowTooltip",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(EntityTimelineItemDto).GetProperty("EventParticipantsOverflowTooltip", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[40] = JsonMetadataServices.CreatePropertyInfo(options, info40);
            properties[40].IsGetNullable = false;
            return properties;
        }
    }
}
