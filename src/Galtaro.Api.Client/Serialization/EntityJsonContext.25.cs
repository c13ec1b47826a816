/*
 * Describes to System.Text.Json how each of the eleven properties of CustomerCardDto is named,
 * read and written, as part of the EntityJsonContext serializer context that registers the entity,
 * custom-field, search, timeline, equipment and merge DTO types listed on it.
 * CustomerCardDtoPropInit takes the active JsonSerializerOptions and fills one
 * JsonPropertyInfoValues record per property with typed getter and setter delegates. It turns each
 * record into a JsonPropertyInfo through JsonMetadataServices.CreatePropertyInfo and returns them
 * in a fixed order. When a CustomerCardDto is written or read, the serializer walks that array,
 * and the options passed in supply converters, null handling and number handling wherever a record
 * leaves them unset.
 */
#pragma warning disable CS1591, RS0016, RS0041, RS0051, SA1502, SA1649, SA1204
namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto;
    using Galtaro.Data.Dto.CustomFields;
    using Galtaro.Data.Dto.Entities;
    using Galtaro.Data.Dto.Entities.Search;
    using Galtaro.Data.Dto.Messaging;
    using Galtaro.Data.Dto.Search;
    // Every key comes from the CamelCase policy set here because each record below leaves
    // JsonPropertyName null: "Id" becomes "id", "ClearAccountingLink" becomes
    // "clearAccountingLink" and "ExpiredBatteryPlanEndDate" becomes "expiredBatteryPlanEndDate".
    // WriteIndented false produces compact output with no line breaks or indentation. Each
    // JsonSerializable entry registers a root type the context can resolve, and List and
    // IReadOnlyList forms are listed on their own lines because each is a separate root type.
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = (bool)(false))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntitySearchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.NegatableIdDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.NegatableIdDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.CurrentEntityDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityUpdateResult))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.PersonUpsertResult))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.PersonDeleteResult))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityPersonDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityIntakeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityAddressDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityAddressDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.AutoGeocodeSettingDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.AddressResolveResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.AddressCandidateDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.SearchRecipientDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityContactDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.ContactTagDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.ContactTagDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTagDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<int>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<int>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityCustomFieldDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EmployeeCardDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityRelationshipDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityRelationshipUpsertDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldValueDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.FilterAdminDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.CreateEntityResponseDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.DuplicateContactDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityEquipmentDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EquipmentMaintenanceDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EquipmentServiceHistoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.UpdateEquipmentMaintenanceScheduleRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Search.SearchColumnValuesDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRowDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityContactDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityPersonDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRowDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityMergePreviewDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeTableCountDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityMergeTableCountDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeHistoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityMergeHistoryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeUndoResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto>))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class EntityJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Builds the property metadata for CustomerCardDto from the given options, one entry per
        // property, in this order: Id, Name, ParentName, Since, Territory, AccountingId,
        // ClearAccountingLink, TaxCodeId, TaxCodeName, Balance, ExpiredBatteryPlanEndDate. The
        // array's order sets the default order of keys when a CustomerCardDto is written, so "id"
        // comes first and "expiredBatteryPlanEndDate" last. Each call builds a new array and new
        // entries; nothing is cached inside the method.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CustomerCardDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length of 11 must equal the number of slots filled below, indexes 0 through 10,
            // each filled exactly once. Adding a property without enlarging the array throws
            // IndexOutOfRangeException at the new slot.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[11];
            // Metadata for Id, an int written under the key "id". The int converter accepts only
            // whole JSON numbers in range, so 42 reads as 42, while 42.5 or a value above
            // int.MaxValue fails with a JsonException.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // These three flags mark the member as a public, non-virtual instance property
                // rather than a field. Every record in this method sets the same three values.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).Id,
                Setter = static (obj, value) => __set_CustomerCardDto_Id((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // CreatePropertyInfo merges the record with the options. Because Converter is null,
            // the int converter is taken from the options, and a custom int converter registered
            // there would replace the built-in one for this property.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            // Metadata for Name, a string written under "name". A JSON null reads back as a null
            // string, and a number or boolean in this position fails with a JsonException because
            // the string converter accepts only JSON strings or null.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The getter casts its object argument to CustomerCardDto before reading Name.
                // Passing any other type raises InvalidCastException, so these delegates work only
                // with the type named in DeclaringType.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).Name,
                Setter = static (obj, value) => __set_CustomerCardDto_Name((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 1 places "name" directly after "id" in written output.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // Metadata for ParentName, a string written under "parentName". Like Name, it accepts
            // a JSON string or null when read.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // A null IgnoreCondition leaves the decision to the options'
                // DefaultIgnoreCondition. With the default setting a null ParentName is written as
                // "parentName": null. With WhenWritingNull the key is left out of the output
                // entirely.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).ParentName,
                Setter = static (obj, value) => __set_CustomerCardDto_ParentName((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ParentName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("ParentName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 2 keeps "parentName" third in written output.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // Metadata for Since, a nullable DateOnly. A JSON null maps to a null Since. A value
            // is written and read as a year-month-day string in ISO 8601 form, and a string
            // carrying a time part or any other layout fails to parse into DateOnly.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly?>
            {
                // The attribute lookup for Since passes typeof(DateOnly?) as the return type.
                // GetProperty matches on name, return type and an empty index-parameter list, so
                // the type given here has to track the property's declared type exactly.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).Since,
                Setter = static (obj, value) => __set_CustomerCardDto_Since((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Since",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("Since", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateOnly?), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 3 places "since" fourth in written output.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly?>(options, info3);
            // Metadata for Territory, a string written under "territory", with the same null and
            // type rules as Name.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // HasJsonInclude false and IsExtensionData false mark this as an ordinary mapped
                // property. It is not a catch-all for unrecognized keys, so unknown keys in
                // incoming JSON are never stored in Territory.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).Territory,
                Setter = static (obj, value) => __set_CustomerCardDto_Territory((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Territory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("Territory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 4 places "territory" fifth in written output.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);
            // Metadata for AccountingId, a string written under "accountingId", with the same null
            // and type rules as the other string entries.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The setter does not assign the property directly. It casts the object and hands
                // it, with the decoded value, to __set_CustomerCardDto_AccountingId, so a value
                // read from "accountingId" reaches the DTO only through that call. Every setter in
                // this method follows the same pattern with its own helper.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).AccountingId,
                Setter = static (obj, value) => __set_CustomerCardDto_AccountingId((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AccountingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("AccountingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 5 places "accountingId" sixth in written output.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);
            // Metadata for ClearAccountingLink, a bool written under "clearAccountingLink". Only
            // JSON true or false is accepted when reading, so "true" as a string or 1 as a number
            // fails. If the key is absent, the setter is never called and the property keeps
            // whatever value the new instance already held.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                // The static modifier on these lambdas forbids capturing surrounding state, so
                // each getter and setter depends only on the object and value it receives. That
                // leaves the delegates independent of the options instance that built them.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).ClearAccountingLink,
                Setter = static (obj, value) => __set_CustomerCardDto_ClearAccountingLink((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ClearAccountingLink",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("ClearAccountingLink", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 6 places "clearAccountingLink" seventh in written output. Because bool is a
            // value type, an options setting of WhenWritingDefault would drop the key whenever the
            // value is false.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);
            // Metadata for TaxCodeId, an int written under "taxCodeId". Because int is not
            // nullable, a JSON null here fails with a JsonException instead of reading as zero.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // A null NumberHandling falls back to the options' NumberHandling. Under the
                // strict default, 7 reads as 7 but the quoted "7" is rejected. If the options
                // allow reading numbers from strings, "7" also reads as 7.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).TaxCodeId,
                Setter = static (obj, value) => __set_CustomerCardDto_TaxCodeId((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TaxCodeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("TaxCodeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 7 places "taxCodeId" eighth in written output.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info7);
            // Metadata for TaxCodeName, a string written under "taxCodeName", with the same null
            // and type rules as the other string entries.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // PropertyName holds the member's own name. It serves both the reflection lookup
                // below and as input to the naming policy, because the null JsonPropertyName
                // leaves the key to that policy: "TaxCodeName" becomes "taxCodeName". Setting
                // JsonPropertyName would override the policy for this property alone.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).TaxCodeName,
                Setter = static (obj, value) => __set_CustomerCardDto_TaxCodeName((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TaxCodeName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("TaxCodeName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 8 places "taxCodeName" ninth in written output.
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info8);
            // Metadata for Balance, a decimal written under "balance". Numbers are parsed into
            // decimal rather than double, so 0.1 stays exactly 0.1. A number beyond decimal's
            // range, such as 1e30, fails with a JsonException, and a JSON null fails because
            // decimal is not nullable.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                // Because Converter is null, any custom decimal converter registered in the
                // options applies to Balance, for example to format currency values. With none
                // registered, the built-in decimal converter writes a plain JSON number.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).Balance,
                Setter = static (obj, value) => __set_CustomerCardDto_Balance((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Balance",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("Balance", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 9 places "balance" tenth in written output.
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info9);
            // Metadata for ExpiredBatteryPlanEndDate, a nullable DateOnly written under
            // "expiredBatteryPlanEndDate". It follows the same null and ISO year-month-day string
            // rules as Since.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly?>
            {
                // The attribute provider is a factory, so its GetProperty reflection runs only
                // when custom attributes are actually requested, not when this array is built. If
                // the name or the return type stops matching the property, GetProperty returns
                // null instead of throwing.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj).ExpiredBatteryPlanEndDate,
                Setter = static (obj, value) => __set_CustomerCardDto_ExpiredBatteryPlanEndDate((global::Galtaro.Data.Dto.Entities.CustomerCardDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExpiredBatteryPlanEndDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetProperty("ExpiredBatteryPlanEndDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateOnly?), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 10 is the last index the array holds. Adding a twelfth property needs both a
            // larger array length and a new slot 11, or the assignment throws.
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly?>(options, info10);
            // Returns the filled array. Its index order is the order the serializer uses when
            // writing CustomerCardDto keys.
            return properties;
        }
    }
}
#pragma warning restore CS1591, RS0016, RS0041, RS0051, SA1502, SA1649, SA1204
