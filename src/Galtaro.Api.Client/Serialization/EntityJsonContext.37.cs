#pragma warning disable CS8669
namespace Galtaro.Api.Client.Serialization
{
    // GeneratedCodeAttribute marks the type as tool-produced for analyzers. The options attribute
    // selects Default mode, which gives both metadata and direct-write serialization, plus
    // camel-case naming and no indentation. Each JsonSerializable entry adds a root type whose
    // metadata this context exposes. Several DTOs are listed as both List<T> and IReadOnlyList<T>
    // because a property declared as either form needs type info for that exact declared type. A
    // type that is neither listed nor reachable through a listed type's properties gets no
    // metadata from this context.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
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
    public partial class EntityJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Builds the property array System.Text.Json uses for metadata-based reading and writing
        // of EntityFilterLiteDto. The options argument binds every JsonPropertyInfo to the
        // context's options, so the camel-case policy applies. Because PropertyName is "Id" and
        // JsonPropertyName is null, the JSON key becomes "id", and "EntityTypes" likewise becomes
        // "entityTypes". Slot order matches the write order in EntityFilterLiteDtoSerializeHandler
        // and the constructor parameter positions.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EntityFilterLiteDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 5 must equal the number of info blocks below. Adding a DTO member without
            // growing the array throws IndexOutOfRangeException; growing it without filling the
            // new slot leaves a null entry.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];
            // Id is a non-nullable int, so unlike slots 1 to 4 no IsGetNullable or IsSetNullable
            // flags are set afterward. The getter casts the boxed object to EntityFilterLiteDto,
            // so it throws InvalidCastException for any other instance type.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> 
            {
                // A null Converter means the int converter is resolved from the options. A null
                // IgnoreCondition and a null NumberHandling fall back to the options' defaults, so
                // a setting such as AllowReadingFromString on the options also affects Id.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto)obj).Id,
                Setter = static (obj, value) => __set_EntityFilterLiteDto_Id((global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CreatePropertyInfo turns the completed value bag into a JsonPropertyInfo tied to
            // options. The bag must be fully initialized first, because later changes to info0 are
            // not seen.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Name is a string, the only reference-typed scalar here. Its nullability is declared
            // through the flags set just after creation rather than in this bag.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> 
            {
                // The AttributeProviderFactory lambda finds the CLR property by the literal
                // "Name", public or non-public instance, with return type string and no index
                // parameters. It runs only when attribute data is requested. Renaming the property
                // without updating the string makes the lookup return null.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto)obj).Name,
                Setter = static (obj, value) => __set_EntityFilterLiteDto_Name((global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 1 must hold Name so that its index lines up with constructor position 1.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // With RespectNullableAnnotations enabled on the options, serializing a null Name
            // throws instead of writing null. When that option is off, the flag has no effect.
            properties[1].IsGetNullable = false;
            // With RespectNullableAnnotations enabled, reading a JSON null into Name throws a
            // JsonException. When the option is off, null is stored.
            properties[1].IsSetNullable = false;
            // EntityTypes is declared as IReadOnlyList<NegatableIdDto>, which appears in the
            // JsonSerializable list, so its collection converter resolves from this context. On
            // deserialization, System.Text.Json materializes an IReadOnlyList<T> as a List<T>.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>> 
            {
                // This block has the same shape as the Name block. Only the member name, the
                // declared type and the reflection lookup string differ, and all three must stay
                // consistent with the DTO.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto)obj).EntityTypes,
                Setter = static (obj, value) => __set_EntityFilterLiteDto_EntityTypes((global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityTypes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto).GetProperty("EntityTypes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 2 pairs with constructor position 2.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // A null EntityTypes list throws on write only when RespectNullableAnnotations is on.
            properties[2].IsGetNullable = false;
            // A JSON null for entityTypes is rejected on read only when RespectNullableAnnotations
            // is on; otherwise the member receives null.
            properties[2].IsSetNullable = false;
            // EntityTags shares the IReadOnlyList<NegatableIdDto> type, so it reuses the same
            // element metadata as EntityTypes.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>> 
            {
                // The getter and setter reach EntityTags through casts of the boxed instance, just
                // as in the other blocks.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto)obj).EntityTags,
                Setter = static (obj, value) => __set_EntityFilterLiteDto_EntityTags((global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityTags",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto).GetProperty("EntityTags", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 3 pairs with constructor position 3.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // A null EntityTags list is rejected on write under RespectNullableAnnotations.
            properties[3].IsGetNullable = false;
            // A JSON null for entityTags is rejected on read under RespectNullableAnnotations.
            properties[3].IsSetNullable = false;
            // EntityGroups is the last list member and uses the same declared type as EntityTypes
            // and EntityTags.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>> 
            {
                // The lookup string "EntityGroups" must match the CLR property name exactly,
                // because GetProperty compares names case-sensitively.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto)obj).EntityGroups,
                Setter = static (obj, value) => __set_EntityFilterLiteDto_EntityGroups((global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityGroups",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto).GetProperty("EntityGroups", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 4 fills the last index of the five-element array.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            // A null EntityGroups list is rejected on write under RespectNullableAnnotations.
            properties[4].IsGetNullable = false;
            // A JSON null for entityGroups is rejected on read under RespectNullableAnnotations.
            properties[4].IsSetNullable = false;
            // The caller receives all five slots filled, in DTO member order.
            return properties;
        }

        // Writes an EntityFilterLiteDto directly, with no per-property metadata lookups. Keys come
        // from the PropName_ fields rather than from the naming policy, and members are emitted in
        // the same order as the property array. The value may be null, which the nullable
        // parameter annotation expresses.
        private void EntityFilterLiteDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto? value)
        {
            // A null DTO, whether at the root or inside a list, is written as a JSON null so that
            // no empty object is started.
            if (value is null)
            {
                // Returning right after the null value keeps the writer out of any open object.
                writer.WriteNullValue();
                return;
            }

            // This must pair with the WriteEndObject below. An unbalanced object makes the writer
            // throw or leaves invalid JSON.
            writer.WriteStartObject();
            // Id is emitted as a JSON number, so a value of 42 is written as 42, not as the string
            // "42".
            writer.WriteNumber(PropName_id, value.Id);
            // WriteString writes JSON null when Name is null, so no exception arises here even
            // though the metadata marks Name as non-nullable.
            writer.WriteString(PropName_name, value.Name);
            // The key is written first so that the list handler only has to write a value. The
            // same handler then serves all three list members.
            writer.WritePropertyName(PropName_entityTypes);
            // The EntityTypes value is delegated to the IReadOnlyList<NegatableIdDto> handler,
            // which writes the array for this key.
            this.IReadOnlyListNegatableIdDtoSerializeHandler(writer, value.EntityTypes);
            // The key for EntityTags precedes its value, just as for EntityTypes.
            writer.WritePropertyName(PropName_entityTags);
            // The EntityTags value goes through the same handler as EntityTypes.
            this.IReadOnlyListNegatableIdDtoSerializeHandler(writer, value.EntityTags);
            // The EntityGroups key is written last, matching slot 4 of the property array.
            writer.WritePropertyName(PropName_entityGroups);
            // The EntityGroups value goes through the same handler.
            this.IReadOnlyListNegatableIdDtoSerializeHandler(writer, value.EntityGroups);
            // This closes the object opened by WriteStartObject, so the writer's depth returns to
            // where it was on entry.
            writer.WriteEndObject();
        }

        // Describes the five constructor parameters used when EntityFilterLiteDto is deserialized
        // through a parameterized constructor. Each Name pairs the parameter with the property of
        // the same name in the property array, so a JSON member "entityTags" fills position 3.
        // Positions must match the real constructor's parameter order. Since HasDefaultValue is
        // false everywhere, a missing member passes the type default unless
        // RespectRequiredConstructorParameters is on, in which case it throws.
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] EntityFilterLiteDtoCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // For Id, an absent member passes 0, so reading {"name":"x"} yields Id 0.
                // IsNullable false matches the int type.
                Name = "Id",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new()
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new()
            {
                Name = "EntityTypes",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new()
            {
                Name = "EntityTags",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new()
            {
                Name = "EntityGroups",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
        };

    }
}
#pragma warning restore CS8669
