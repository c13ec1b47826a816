#pragma warning disable CS0219

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>Source-generated context for entity Galtaro.Data.Dto types.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode=global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy=global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented=false)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntitySearchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.NegatableIdDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.NegatableIdDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.CurrentEntityDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityUpdateResult))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.PersonUpsertResult))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.PersonDeleteResult))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityPersonDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityIntakeDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityAddressDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityAddressDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.AutoGeocodeSettingDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.AddressResolveResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.AddressCandidateDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.SearchRecipientDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityContactDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.ContactTagDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.ContactTagDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTagDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<int>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IReadOnlyList<int>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityCustomFieldDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EmployeeCardDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityRelationshipDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityRelationshipUpsertDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldValueDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.CustomFields.FilterAdminDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.CreateEntityResponseDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.DuplicateContactDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityEquipmentDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EquipmentMaintenanceDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EquipmentServiceHistoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.UpdateEquipmentMaintenanceScheduleRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Search.SearchColumnValuesDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRowDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityContactDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityPersonDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRowDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityMergePreviewDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeTableCountDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityMergeTableCountDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeHistoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityMergeHistoryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeUndoResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto>))]
    public partial class EntityJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
// Each JsonPropertyInfo is created against the options argument, so converters, number handling,
// ignore rules and naming come from those options rather than from this method. Every entry leaves
// JsonPropertyName null, so the JSON name is PropertyName run through the options' naming policy.
// With the context's CamelCase policy, "EntityId" is written and matched as "entityId" and
// "IsDismissed" as "isDismissed". Matching on read is case-sensitive unless the options enable
// case-insensitive names.
private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PossibleDuplicateDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
{
    // The length 9 must equal the number of slots filled below (indices 0 through 8). Adding a DTO
    // property without raising it throws IndexOutOfRangeException, and raising it without filling
    // the new slot leaves a null entry in the returned array.
    var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[9];

    // EntityId is a non-nullable int, so a JSON null for it fails to deserialize with a
    // JsonException rather than becoming 0. NumberHandling left at its default defers to the
    // options, which by default reject a quoted number such as "42".
    var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
    {
        // The same flag block repeats for every slot. IsProperty true marks a property rather than
        // a field. A null Converter means the converter for the member type is looked up in the
        // options. A null IgnoreCondition lets the options' DefaultIgnoreCondition decide whether
        // default or null values are skipped. The getter and setter are static lambdas that cast
        // obj to PossibleDuplicateDto, so any other instance type throws InvalidCastException.
        // AttributeProviderFactory defers the reflection lookup until attributes are asked for,
        // and it matches both the name string and the exact property type, so renaming or retyping
        // the property without updating it makes GetProperty return null.
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).EntityId,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).EntityId = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
        PropertyName = "EntityId",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
    };

    // The type argument must match the JsonPropertyInfoValues type of info0, because
    // CreatePropertyInfo<T> pairs the record's typed getter and setter with a converter for that
    // same T.
    properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

    // Name is declared here as string? while the slot is created as CreatePropertyInfo<string>.
    // The nullable annotation does not change the runtime type, so both refer to the same string
    // property. The value! in the setter only quiets the compiler's nullable analysis and does not
    // stop a null from being assigned at runtime.
    var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
    {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).Name,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).Name = value!,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
        PropertyName = "Name",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
    };

    // This call gives the same string converter as the unflagged Address and DismissedBy slots.
    // Only the two nullability flags that follow set Name apart.
    properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
    // Marks the getter as not producing null. When the options enable RespectNullableAnnotations,
    // serializing a PossibleDuplicateDto whose Name is null throws. Without that option the flag
    // has no effect.
    properties[1].IsGetNullable = false;
    // Marks the setter as not accepting null. With RespectNullableAnnotations on, the input
    // {"name":null} throws JsonException during deserialization instead of storing null. With the
    // option off, Name simply becomes null.
    properties[1].IsSetNullable = false;

    // Address gets no nullability flags after creation, unlike Name. Even when nullable
    // annotations are respected, {"address":null} is read as a null Address and a null Address is
    // written as "address":null, unless the options' ignore condition skips nulls.
    var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
    {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).Address,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).Address = value!,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
        PropertyName = "Address",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto).GetProperty("Address", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
    };

    // String slots are created with the non-nullable type argument string whether or not the
    // property allows null. Null handling for Address is therefore set by the absence of the
    // IsGetNullable and IsSetNullable assignments, not by this type argument.
    properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

    // CreateTime is a non-nullable DateTime, so a JSON null for it is rejected. The default
    // converter reads and writes ISO 8601 text and keeps the DateTimeKind that the text implies,
    // so a value without an offset comes back as Unspecified.
    var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
    {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).CreateTime,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).CreateTime = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
        PropertyName = "CreateTime",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto).GetProperty("CreateTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
    };

    // If a payload omits "createTime", the setter is not called and the property keeps whatever
    // value the DTO had after construction.
    properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info3);

    // The default bool converter accepts only the JSON literals true and false. Inputs such as 1
    // or "true" cause a JsonException for IsNewer.
    var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
    {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).IsNewer,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).IsNewer = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
        PropertyName = "IsNewer",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto).GetProperty("IsNewer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
    };

    // Slot 4 puts isNewer between createTime and reasons in the written object.
    properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);

    // Reasons is a List<string?>: the list itself and each element are separate nullability
    // questions. The element converter for string is resolved from the same options. The setter
    // replaces the whole list with the deserialized one rather than adding to an existing list.
    var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<string?>?>
    {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).Reasons,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).Reasons = value!,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
        PropertyName = "Reasons",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto).GetProperty("Reasons", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<string>), global::System.Array.Empty<global::System.Type>(), null),
    };

    // The type argument carries the same List<string?>? shape as info5, so the list converter and
    // its string element converter come from one resolution against the options.
    properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<string?>?>(options, info5);
    // Marks the list property, not its elements, as non-nullable on write. With
    // RespectNullableAnnotations on, a DTO whose Reasons is null cannot be serialized.
    properties[5].IsGetNullable = false;
    // Marks the list property as non-nullable on read. With RespectNullableAnnotations on,
    // {"reasons":null} throws, while {"reasons":["x",null]} still succeeds and yields a
    // two-element list whose second entry is null, because the elements are declared string?.
    properties[5].IsSetNullable = false;

    // IsDismissed follows the same strict true/false reading as IsNewer in slot 4.
    var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
    {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).IsDismissed,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).IsDismissed = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
        PropertyName = "IsDismissed",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto).GetProperty("IsDismissed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
    };

    // Slot 6 places isDismissed just before the two fields that describe the dismissal.
    properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);

    // DismissedBy carries no nullability flags, so null round-trips for it, as for Address. For
    // example, a DTO that was never dismissed can be written with "dismissedBy":null and read back
    // without error, whatever the annotation option is set to.
    var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
    {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).DismissedBy,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).DismissedBy = value!,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
        PropertyName = "DismissedBy",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto).GetProperty("DismissedBy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
    };

    // This is created like the other string slots, and without the follow-up flags that Name and
    // Reasons receive.
    properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);

    // DismissedTime is a Nullable<DateTime>. JSON null maps to a null value, and text goes through
    // the same DateTime conversion used for CreateTime. The reflection lookup in this record must
    // name typeof(DateTime?), because a plain DateTime would not match the property's declared
    // type.
    var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime?>
    {
        IsProperty = true,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto),
        Converter = null,
        Getter = static obj => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).DismissedTime,
        Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto)obj).DismissedTime = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
        PropertyName = "DismissedTime",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto).GetProperty("DismissedTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime?), global::System.Array.Empty<global::System.Type>(), null),
    };

    // The last slot, index 8, fills the final element of the nine-element array, so every entry is
    // set before the return.
    properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime?>(options, info8);

        // The array is returned in slot order, which becomes the written member order: entityId,
        // name, address, createTime, isNewer, reasons, isDismissed, dismissedBy, dismissedTime.
        // Reordering the slots changes the output order, although readers match members by name,
        // not position.
        return properties;
    }
    }
}
