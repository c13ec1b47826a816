#nullable enable
namespace Galtaro.Api.Client.Serialization
{
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode=global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy=global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented=false)]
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
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>? _Boolean;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool?>? _NullableBoolean;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal>? _Decimal;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal?>? _NullableDecimal;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double>? _Double;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?>? _NullableDouble;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<int, string>>? _DictionaryInt32String;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>>? _IReadOnlyListCustomFieldAdminDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>>? _IReadOnlyListCustomFieldLinkDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>>? _IReadOnlyListCustomListFieldValueDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>>? _IReadOnlyListAddressCandidateDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTagDto>>? _IReadOnlyListContactTagDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>>? _IReadOnlyListCustomerEventPlanDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>>? _IReadOnlyListCustomerPaymentAccountDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>>? _IReadOnlyListCustomerPromotionDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>>? _IReadOnlyListDuplicateContactDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityAddressDto>>? _IReadOnlyListEntityAddressDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityCompanyDto>>? _IReadOnlyListEntityCompanyDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto>>? _IReadOnlyListEntityContactDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityCustomFieldDto>>? _IReadOnlyListEntityCustomFieldDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>>? _IReadOnlyListEntityEquipmentDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto>>? _IReadOnlyListEntityGroupEntityDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>? _IReadOnlyListEntityPersonDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>>? _IReadOnlyListEntityRelationshipDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>>? _IReadOnlyListEntityRelationshipTypeDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagEntityDto>>? _IReadOnlyListEntityTagEntityDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>>? _IReadOnlyListNegatableIdDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRowDto>>? _IReadOnlyListAdvancedCustomFieldSearchRowDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto>>? _IReadOnlyListAdvancedEntityAddressDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityContactDto>>? _IReadOnlyListAdvancedEntityContactDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityPersonDto>>? _IReadOnlyListAdvancedEntityPersonDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRowDto>>? _IReadOnlyListAdvancedEntitySearchRowDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.PetDetailDto>>? _IReadOnlyListPetDetailDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>>? _IReadOnlyListInt32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<string>>? _IReadOnlyListString;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>>? _ListCustomFieldAdminDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>>? _ListCustomFieldLinkDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto>>? _ListCustomFieldLookupDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>>? _ListCustomFieldTemplateDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>>? _ListCustomListFieldValueDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>>? _ListEntityFilterRuleDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>>? _ListFilterAdminDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>>? _ListAddressCandidateDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.ContactTagDto>>? _ListContactTagDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>>? _ListCustomerPaymentAccountDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>>? _ListDuplicateContactDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityAddressDto>>? _ListEntityAddressDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto>>? _ListEntityDuplicateCandidateDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>>? _ListEntityEquipmentDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto>>? _ListEntityFilterLiteDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityMergeHistoryDto>>? _ListEntityMergeHistoryDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityMergeTableCountDto>>? _ListEntityMergeTableCountDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>>? _ListEntityRelationshipDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>>? _ListEntityRelationshipTypeDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>>? _ListEntitySearchResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto>>? _ListEntityViewHistoryDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EquipmentMaintenanceDto>>? _ListEquipmentMaintenanceDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EquipmentServiceHistoryDto>>? _ListEquipmentServiceHistoryDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.NegatableIdDto>>? _ListNegatableIdDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto>>? _ListPossibleDuplicateDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.SearchRecipientDto>>? _ListSearchRecipientDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto>>? _ListTimelineEventParticipantDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto>>? _ListMessageAttachmentDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>>? _ListSearchColumnFilter;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>>? _ListInt32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>>? _ListString;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto>>? _ImmutableListEntityTimelineItemDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly>? _DateOnly;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly?>? _NullableDateOnly;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>? _DateTime;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?>? _NullableDateTime;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>? _CustomFieldAdminDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.CustomFieldDto>? _CustomFieldDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>? _CustomFieldLinkDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto>? _CustomFieldLookupDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>? _CustomFieldTemplateDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.CustomFieldValueDto>? _CustomFieldValueDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>? _CustomListFieldValueDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>? _EntityFilterRuleDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.Enums.EntityFilterRuleKind>? _EntityFilterRuleKind;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>? _FilterAdminDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>? _AddressCandidateDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto>? _AddressGeocodeUpdateDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.AddressResolveResultDto>? _AddressResolveResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.AddressResolveSkipReasonEnum>? _AddressResolveSkipReasonEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.AddressResolveSkipReasonEnum?>? _NullableAddressResolveSkipReasonEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.AutoGeocodeSettingDto>? _AutoGeocodeSettingDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.ContactTagDto>? _ContactTagDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CreateEntityResponseDto>? _CreateEntityResponseDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>? _CurrentEntityDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerCardDto>? _CustomerCardDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>? _CustomerEventPlanDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>? _CustomerPaymentAccountDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>? _CustomerPromotionDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>? _DuplicateContactDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EmployeeCardDto>? _EmployeeCardDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityAddressDto>? _EntityAddressDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityCompanyDto>? _EntityCompanyDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityContactDto>? _EntityContactDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityCustomFieldDto>? _EntityCustomFieldDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityDto>? _EntityDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto>? _EntityDuplicateCandidateDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>? _EntityEquipmentDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto>? _EntityFilterLiteDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>? _EntityGeneralInfoDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto>? _EntityGroupEntityDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityIntakeDto>? _EntityIntakeDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityMatchProperties>? _EntityMatchProperties;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityMergeHistoryDto>? _EntityMergeHistoryDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityMergePreviewDto>? _EntityMergePreviewDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityMergeRequest>? _EntityMergeRequest;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityMergeStatus>? _EntityMergeStatus;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityMergeTableCountDto>? _EntityMergeTableCountDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityMergeUndoResultDto>? _EntityMergeUndoResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityPersonDto>? _EntityPersonDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>? _EntityRelationshipDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>? _EntityRelationshipTypeDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityRelationshipUpsertDto>? _EntityRelationshipUpsertDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntitySearchRequestDto>? _EntitySearchRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>? _EntitySearchResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityTagEntityDto>? _EntityTagEntityDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto>? _EntityTimelineItemDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityUpdateResult>? _EntityUpdateResult;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto>? _EntityViewHistoryDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Enums.AutoGeocodeModeEnum>? _AutoGeocodeModeEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EquipmentMaintenanceDto>? _EquipmentMaintenanceDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EquipmentServiceHistoryDto>? _EquipmentServiceHistoryDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.NegatableIdDto>? _NegatableIdDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.PersonDeleteResult>? _PersonDeleteResult;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.PersonUpsertResult>? _PersonUpsertResult;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto>? _PossibleDuplicateDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto>? _AdvancedCustomFieldSearchRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchResultDto>? _AdvancedCustomFieldSearchResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRowDto>? _AdvancedCustomFieldSearchRowDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto>? _AdvancedEntityAddressDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityContactDto>? _AdvancedEntityContactDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityPersonDto>? _AdvancedEntityPersonDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRequestDto>? _AdvancedEntitySearchRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchResultDto>? _AdvancedEntitySearchResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRowDto>? _AdvancedEntitySearchRowDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto>? _AdvancedSearchTokenDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.SearchRecipientDto>? _SearchRecipientDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.SearchRecipientsRequestDto>? _SearchRecipientsRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto>? _SearchRecipientsResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest>? _SetEquipmentInactiveRequest;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto>? _TimelineEventParticipantDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.TimelineItemType>? _TimelineItemType;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.UpdateEquipmentMaintenanceScheduleRequest>? _UpdateEquipmentMaintenanceScheduleRequest;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.VendorCardDto>? _VendorCardDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum>? _GeocodePrecisionEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum?>? _NullableGeocodePrecisionEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto>? _MessageAttachmentDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto>>? _PagedResultEntityTimelineItemDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Payments.Enums.PaymentTypeEnum>? _PaymentTypeEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Payments.PaymentMethodDto>? _PaymentMethodDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetDetailDto>? _PetDetailDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Search.AdvancedSearchPaging>? _AdvancedSearchPaging;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnFilter>? _SearchColumnFilter;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnValuesDto>? _SearchColumnValuesDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchFilterOperator>? _SearchFilterOperator;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int>? _Int32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?>? _NullableInt32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int[]>? _Int32Array;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string>? _String;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string[]>? _StringArray;

        private const global::System.Reflection.BindingFlags InstanceMemberBindingFlags = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public;

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_CustomFieldAdminDto_Id(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_CustomFieldAdminDto_Name(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Caption")]
        private static extern void __set_CustomFieldAdminDto_Caption(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Presentation")]
        private static extern void __set_CustomFieldAdminDto_Presentation(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EditorTypeId")]
        private static extern void __set_CustomFieldAdminDto_EditorTypeId(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_LimitToList")]
        private static extern void __set_CustomFieldAdminDto_LimitToList(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsEntity")]
        private static extern void __set_CustomFieldAdminDto_IsEntity(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsEvent")]
        private static extern void __set_CustomFieldAdminDto_IsEvent(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsOrderItem")]
        private static extern void __set_CustomFieldAdminDto_IsOrderItem(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsPet")]
        private static extern void __set_CustomFieldAdminDto_IsPet(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Values")]
        private static extern void __set_CustomFieldAdminDto_Values(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_CustomFieldLookupDto_Id(global::Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_CustomFieldLookupDto_Name(global::Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_CustomFieldTemplateDto_Id(global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_FilterId")]
        private static extern void __set_CustomFieldTemplateDto_FilterId(global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CustomFieldId")]
        private static extern void __set_CustomFieldTemplateDto_CustomFieldId(global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CustomFieldName")]
        private static extern void __set_CustomFieldTemplateDto_CustomFieldName(global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_SortOrder")]
        private static extern void __set_CustomFieldTemplateDto_SortOrder(global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_CustomFieldValueDto_Id(global::Galtaro.Data.Dto.CustomFields.CustomFieldValueDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Value")]
        private static extern void __set_CustomFieldValueDto_Value(global::Galtaro.Data.Dto.CustomFields.CustomFieldValueDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_CustomListFieldValueDto_Id(global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CustomFieldId")]
        private static extern void __set_CustomListFieldValueDto_CustomFieldId(global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Value")]
        private static extern void __set_CustomListFieldValueDto_Value(global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_SortOrder")]
        private static extern void __set_CustomListFieldValueDto_SortOrder(global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityFilterRuleDto_Id(global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Kind")]
        private static extern void __set_EntityFilterRuleDto_Kind(global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto obj, global::Galtaro.Data.Dto.CustomFields.Enums.EntityFilterRuleKind value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_RefId")]
        private static extern void __set_EntityFilterRuleDto_RefId(global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_RefName")]
        private static extern void __set_EntityFilterRuleDto_RefName(global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsNot")]
        private static extern void __set_EntityFilterRuleDto_IsNot(global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_FilterAdminDto_Id(global::Galtaro.Data.Dto.CustomFields.FilterAdminDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_FilterAdminDto_Name(global::Galtaro.Data.Dto.CustomFields.FilterAdminDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Inactive")]
        private static extern void __set_FilterAdminDto_Inactive(global::Galtaro.Data.Dto.CustomFields.FilterAdminDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ExcludeCancelled")]
        private static extern void __set_FilterAdminDto_ExcludeCancelled(global::Galtaro.Data.Dto.CustomFields.FilterAdminDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_NameLike")]
        private static extern void __set_FilterAdminDto_NameLike(global::Galtaro.Data.Dto.CustomFields.FilterAdminDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Street")]
        private static extern void __set_AddressCandidateDto_Street(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_SubStreet")]
        private static extern void __set_AddressCandidateDto_SubStreet(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_City")]
        private static extern void __set_AddressCandidateDto_City(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_State")]
        private static extern void __set_AddressCandidateDto_State(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PostalCode")]
        private static extern void __set_AddressCandidateDto_PostalCode(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PostalCodeExtension")]
        private static extern void __set_AddressCandidateDto_PostalCodeExtension(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_County")]
        private static extern void __set_AddressCandidateDto_County(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Latitude")]
        private static extern void __set_AddressCandidateDto_Latitude(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, double? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Longitude")]
        private static extern void __set_AddressCandidateDto_Longitude(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, double? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Precision")]
        private static extern void __set_AddressCandidateDto_Precision(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Source")]
        private static extern void __set_AddressCandidateDto_Source(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_FormattedAddress")]
        private static extern void __set_AddressCandidateDto_FormattedAddress(global::Galtaro.Data.Dto.Entities.AddressCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_AddressId")]
        private static extern void __set_AddressGeocodeUpdateDto_AddressId(global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Latitude")]
        private static extern void __set_AddressGeocodeUpdateDto_Latitude(global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto obj, double? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Longitude")]
        private static extern void __set_AddressGeocodeUpdateDto_Longitude(global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto obj, double? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Precision")]
        private static extern void __set_AddressGeocodeUpdateDto_Precision(global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto obj, global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_County")]
        private static extern void __set_AddressGeocodeUpdateDto_County(global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_SetNormalized")]
        private static extern void __set_AddressGeocodeUpdateDto_SetNormalized(global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_SetManualEntry")]
        private static extern void __set_AddressGeocodeUpdateDto_SetManualEntry(global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_AddressId")]
        private static extern void __set_AddressResolveResultDto_AddressId(global::Galtaro.Data.Dto.Entities.AddressResolveResultDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Candidates")]
        private static extern void __set_AddressResolveResultDto_Candidates(global::Galtaro.Data.Dto.Entities.AddressResolveResultDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressCandidateDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_MatchesKeyed")]
        private static extern void __set_AddressResolveResultDto_MatchesKeyed(global::Galtaro.Data.Dto.Entities.AddressResolveResultDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_SkipReason")]
        private static extern void __set_AddressResolveResultDto_SkipReason(global::Galtaro.Data.Dto.Entities.AddressResolveResultDto obj, global::Galtaro.Data.Dto.Entities.AddressResolveSkipReasonEnum? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ErrorMessage")]
        private static extern void __set_AddressResolveResultDto_ErrorMessage(global::Galtaro.Data.Dto.Entities.AddressResolveResultDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Mode")]
        private static extern void __set_AutoGeocodeSettingDto_Mode(global::Galtaro.Data.Dto.Entities.AutoGeocodeSettingDto obj, global::Galtaro.Data.Dto.Entities.Enums.AutoGeocodeModeEnum value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_ContactTagDto_Id(global::Galtaro.Data.Dto.Entities.ContactTagDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_ContactTagDto_Name(global::Galtaro.Data.Dto.Entities.ContactTagDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Description")]
        private static extern void __set_ContactTagDto_Description(global::Galtaro.Data.Dto.Entities.ContactTagDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Symbol")]
        private static extern void __set_ContactTagDto_Symbol(global::Galtaro.Data.Dto.Entities.ContactTagDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_BackgroundColor")]
        private static extern void __set_ContactTagDto_BackgroundColor(global::Galtaro.Data.Dto.Entities.ContactTagDto obj, int? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_BorderColor")]
        private static extern void __set_ContactTagDto_BorderColor(global::Galtaro.Data.Dto.Entities.ContactTagDto obj, int? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_TextColor")]
        private static extern void __set_ContactTagDto_TextColor(global::Galtaro.Data.Dto.Entities.ContactTagDto obj, int? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Flavor")]
        private static extern void __set_ContactTagDto_Flavor(global::Galtaro.Data.Dto.Entities.ContactTagDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityId")]
        private static extern void __set_CreateEntityResponseDto_EntityId(global::Galtaro.Data.Dto.Entities.CreateEntityResponseDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_FileAs")]
        private static extern void __set_CreateEntityResponseDto_FileAs(global::Galtaro.Data.Dto.Entities.CreateEntityResponseDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_CreateEntityResponseDto_Name(global::Galtaro.Data.Dto.Entities.CreateEntityResponseDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_CurrentEntityDto_Id(global::Galtaro.Data.Dto.Entities.CurrentEntityDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_FileAs")]
        private static extern void __set_CurrentEntityDto_FileAs(global::Galtaro.Data.Dto.Entities.CurrentEntityDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CompanyIds")]
        private static extern void __set_CurrentEntityDto_CompanyIds(global::Galtaro.Data.Dto.Entities.CurrentEntityDto obj, int[] value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_CustomerCardDto_Id(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_CustomerCardDto_Name(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ParentName")]
        private static extern void __set_CustomerCardDto_ParentName(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Since")]
        private static extern void __set_CustomerCardDto_Since(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, global::System.DateOnly? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Territory")]
        private static extern void __set_CustomerCardDto_Territory(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_AccountingId")]
        private static extern void __set_CustomerCardDto_AccountingId(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ClearAccountingLink")]
        private static extern void __set_CustomerCardDto_ClearAccountingLink(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_TaxCodeId")]
        private static extern void __set_CustomerCardDto_TaxCodeId(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_TaxCodeName")]
        private static extern void __set_CustomerCardDto_TaxCodeName(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Balance")]
        private static extern void __set_CustomerCardDto_Balance(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, decimal value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ExpiredBatteryPlanEndDate")]
        private static extern void __set_CustomerCardDto_ExpiredBatteryPlanEndDate(global::Galtaro.Data.Dto.Entities.CustomerCardDto obj, global::System.DateOnly? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_CustomerEventPlanDto_Id(global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityId")]
        private static extern void __set_CustomerEventPlanDto_EntityId(global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EventPlanId")]
        private static extern void __set_CustomerEventPlanDto_EventPlanId(global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_StartDate")]
        private static extern void __set_CustomerEventPlanDto_StartDate(global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto obj, global::System.DateTime value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_OrderId")]
        private static extern void __set_CustomerEventPlanDto_OrderId(global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EventId")]
        private static extern void __set_CustomerEventPlanDto_EventId(global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_CustomerPromotionDto_Id(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityId")]
        private static extern void __set_CustomerPromotionDto_EntityId(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PromotionId")]
        private static extern void __set_CustomerPromotionDto_PromotionId(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PromotionCode")]
        private static extern void __set_CustomerPromotionDto_PromotionCode(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PromotionDate")]
        private static extern void __set_CustomerPromotionDto_PromotionDate(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto obj, global::System.DateTime value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Value")]
        private static extern void __set_DuplicateContactDto_Value(global::Galtaro.Data.Dto.Entities.DuplicateContactDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsMatch")]
        private static extern void __set_DuplicateContactDto_IsMatch(global::Galtaro.Data.Dto.Entities.DuplicateContactDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EmployeeCardDto_Id(global::Galtaro.Data.Dto.Entities.EmployeeCardDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_EmployeeCardDto_Name(global::Galtaro.Data.Dto.Entities.EmployeeCardDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ParentName")]
        private static extern void __set_EmployeeCardDto_ParentName(global::Galtaro.Data.Dto.Entities.EmployeeCardDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_MapColor")]
        private static extern void __set_EmployeeCardDto_MapColor(global::Galtaro.Data.Dto.Entities.EmployeeCardDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityAddressDto_Id(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityId")]
        private static extern void __set_EntityAddressDto_EntityId(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_AddressTypeId")]
        private static extern void __set_EntityAddressDto_AddressTypeId(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Street")]
        private static extern void __set_EntityAddressDto_Street(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_SubStreet")]
        private static extern void __set_EntityAddressDto_SubStreet(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_City")]
        private static extern void __set_EntityAddressDto_City(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_State")]
        private static extern void __set_EntityAddressDto_State(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PostalCode")]
        private static extern void __set_EntityAddressDto_PostalCode(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PostalCodeExtension")]
        private static extern void __set_EntityAddressDto_PostalCodeExtension(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Latitude")]
        private static extern void __set_EntityAddressDto_Latitude(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, double? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Longitude")]
        private static extern void __set_EntityAddressDto_Longitude(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, double? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsGeocoded")]
        private static extern void __set_EntityAddressDto_IsGeocoded(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsNormalized")]
        private static extern void __set_EntityAddressDto_IsNormalized(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsManualEntry")]
        private static extern void __set_EntityAddressDto_IsManualEntry(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Country")]
        private static extern void __set_EntityAddressDto_Country(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_GeocodePrecision")]
        private static extern void __set_EntityAddressDto_GeocodePrecision(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_County")]
        private static extern void __set_EntityAddressDto_County(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityCompanyDto_Id(global::Galtaro.Data.Dto.Entities.EntityCompanyDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CompanyName")]
        private static extern void __set_EntityCompanyDto_CompanyName(global::Galtaro.Data.Dto.Entities.EntityCompanyDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CompanyId")]
        private static extern void __set_EntityCompanyDto_CompanyId(global::Galtaro.Data.Dto.Entities.EntityCompanyDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_InventoryLocationId")]
        private static extern void __set_EntityCompanyDto_InventoryLocationId(global::Galtaro.Data.Dto.Entities.EntityCompanyDto obj, int? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityContactDto_Id(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityId")]
        private static extern void __set_EntityContactDto_EntityId(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ContactTypeId")]
        private static extern void __set_EntityContactDto_ContactTypeId(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ContactMediumId")]
        private static extern void __set_EntityContactDto_ContactMediumId(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Contact")]
        private static extern void __set_EntityContactDto_Contact(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Notes")]
        private static extern void __set_EntityContactDto_Notes(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_OptInStatusId")]
        private static extern void __set_EntityContactDto_OptInStatusId(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_AssignedTagIds")]
        private static extern void __set_EntityContactDto_AssignedTagIds(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, global::System.Collections.Generic.IReadOnlyList<int> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityCustomFieldDto_Id(global::Galtaro.Data.Dto.Entities.EntityCustomFieldDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityId")]
        private static extern void __set_EntityCustomFieldDto_EntityId(global::Galtaro.Data.Dto.Entities.EntityCustomFieldDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CustomFieldId")]
        private static extern void __set_EntityCustomFieldDto_CustomFieldId(global::Galtaro.Data.Dto.Entities.EntityCustomFieldDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Value")]
        private static extern void __set_EntityCustomFieldDto_Value(global::Galtaro.Data.Dto.Entities.EntityCustomFieldDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityDto_Id(global::Galtaro.Data.Dto.Entities.EntityDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityTypeId")]
        private static extern void __set_EntityDto_EntityTypeId(global::Galtaro.Data.Dto.Entities.EntityDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_FileAs")]
        private static extern void __set_EntityDto_FileAs(global::Galtaro.Data.Dto.Entities.EntityDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_EntityDto_Name(global::Galtaro.Data.Dto.Entities.EntityDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Directions")]
        private static extern void __set_EntityDto_Directions(global::Galtaro.Data.Dto.Entities.EntityDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Notes")]
        private static extern void __set_EntityDto_Notes(global::Galtaro.Data.Dto.Entities.EntityDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PopupNote")]
        private static extern void __set_EntityDto_PopupNote(global::Galtaro.Data.Dto.Entities.EntityDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsActive")]
        private static extern void __set_EntityDto_IsActive(global::Galtaro.Data.Dto.Entities.EntityDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Territory")]
        private static extern void __set_EntityDto_Territory(global::Galtaro.Data.Dto.Entities.EntityDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityDuplicateCandidateDto_Id(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityTypeId")]
        private static extern void __set_EntityDuplicateCandidateDto_EntityTypeId(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_EntityDuplicateCandidateDto_Name(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_FileAs")]
        private static extern void __set_EntityDuplicateCandidateDto_FileAs(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_MatchReason")]
        private static extern void __set_EntityDuplicateCandidateDto_MatchReason(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Address")]
        private static extern void __set_EntityDuplicateCandidateDto_Address(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_AddressMatches")]
        private static extern void __set_EntityDuplicateCandidateDto_AddressMatches(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Contacts")]
        private static extern void __set_EntityDuplicateCandidateDto_Contacts(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.DuplicateContactDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityFilterLiteDto_Id(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_EntityFilterLiteDto_Name(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityTypes")]
        private static extern void __set_EntityFilterLiteDto_EntityTypes(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityTags")]
        private static extern void __set_EntityFilterLiteDto_EntityTags(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityGroups")]
        private static extern void __set_EntityFilterLiteDto_EntityGroups(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityDto")]
        private static extern void __set_EntityGeneralInfoDto_EntityDto(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::Galtaro.Data.Dto.Entities.EntityDto value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CompanyDtos")]
        private static extern void __set_EntityGeneralInfoDto_CompanyDtos(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityCompanyDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_TagDtos")]
        private static extern void __set_EntityGeneralInfoDto_TagDtos(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagEntityDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_AddressDtos")]
        private static extern void __set_EntityGeneralInfoDto_AddressDtos(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityAddressDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PersonDtos")]
        private static extern void __set_EntityGeneralInfoDto_PersonDtos(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ContactDtos")]
        private static extern void __set_EntityGeneralInfoDto_ContactDtos(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_GroupDtos")]
        private static extern void __set_EntityGeneralInfoDto_GroupDtos(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EventPlanDtos")]
        private static extern void __set_EntityGeneralInfoDto_EventPlanDtos(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PromotionDtos")]
        private static extern void __set_EntityGeneralInfoDto_PromotionDtos(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PaymentAccountDtos")]
        private static extern void __set_EntityGeneralInfoDto_PaymentAccountDtos(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CustomerCardDto")]
        private static extern void __set_EntityGeneralInfoDto_CustomerCardDto(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::Galtaro.Data.Dto.Entities.CustomerCardDto value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_VendorCardDto")]
        private static extern void __set_EntityGeneralInfoDto_VendorCardDto(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::Galtaro.Data.Dto.Entities.VendorCardDto value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EmployeeCardDto")]
        private static extern void __set_EntityGeneralInfoDto_EmployeeCardDto(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::Galtaro.Data.Dto.Entities.EmployeeCardDto value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_RelationshipDtos")]
        private static extern void __set_EntityGeneralInfoDto_RelationshipDtos(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityGroupEntityDto_Id(global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityId")]
        private static extern void __set_EntityGroupEntityDto_EntityId(global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_GroupId")]
        private static extern void __set_EntityGroupEntityDto_GroupId(global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityTypeId")]
        private static extern void __set_EntityIntakeDto_EntityTypeId(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CompanyId")]
        private static extern void __set_EntityIntakeDto_CompanyId(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, int? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_EntityIntakeDto_Name(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Persons")]
        private static extern void __set_EntityIntakeDto_Persons(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Addresses")]
        private static extern void __set_EntityIntakeDto_Addresses(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityAddressDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Contacts")]
        private static extern void __set_EntityIntakeDto_Contacts(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Tags")]
        private static extern void __set_EntityIntakeDto_Tags(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, global::System.Collections.Generic.IReadOnlyList<int> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Promotions")]
        private static extern void __set_EntityIntakeDto_Promotions(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CustomFields")]
        private static extern void __set_EntityIntakeDto_CustomFields(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityCustomFieldDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Pets")]
        private static extern void __set_EntityIntakeDto_Pets(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.PetDetailDto> value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_MatchProperties")]
        private static extern void __set_EntityIntakeDto_MatchProperties(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, global::Galtaro.Data.Dto.Entities.EntityMatchProperties value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_AddressTypeId")]
        private static extern void __set_EntityIntakeDto_AddressTypeId(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_AddressMergeStrategy")]
        private static extern void __set_EntityIntakeDto_AddressMergeStrategy(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ContactsMergeStrategy")]
        private static extern void __set_EntityIntakeDto_ContactsMergeStrategy(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CustomFieldsMergeStrategy")]
        private static extern void __set_EntityIntakeDto_CustomFieldsMergeStrategy(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_MatchWithinTags")]
        private static extern void __set_EntityIntakeDto_MatchWithinTags(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_TagOnCreateOnly")]
        private static extern void __set_EntityIntakeDto_TagOnCreateOnly(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CompanyOnCreateOnly")]
        private static extern void __set_EntityIntakeDto_CompanyOnCreateOnly(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_MatchEntityId")]
        private static extern void __set_EntityIntakeDto_MatchEntityId(global::Galtaro.Data.Dto.Entities.EntityIntakeDto obj, int? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityPersonDto_Id(global::Galtaro.Data.Dto.Entities.EntityPersonDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityId")]
        private static extern void __set_EntityPersonDto_EntityId(global::Galtaro.Data.Dto.Entities.EntityPersonDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PrefixId")]
        private static extern void __set_EntityPersonDto_PrefixId(global::Galtaro.Data.Dto.Entities.EntityPersonDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_FirstName")]
        private static extern void __set_EntityPersonDto_FirstName(global::Galtaro.Data.Dto.Entities.EntityPersonDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_MiddleName")]
        private static extern void __set_EntityPersonDto_MiddleName(global::Galtaro.Data.Dto.Entities.EntityPersonDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_LastName")]
        private static extern void __set_EntityPersonDto_LastName(global::Galtaro.Data.Dto.Entities.EntityPersonDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_SuffixId")]
        private static extern void __set_EntityPersonDto_SuffixId(global::Galtaro.Data.Dto.Entities.EntityPersonDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Title")]
        private static extern void __set_EntityPersonDto_Title(global::Galtaro.Data.Dto.Entities.EntityPersonDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Note")]
        private static extern void __set_EntityPersonDto_Note(global::Galtaro.Data.Dto.Entities.EntityPersonDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityRelationshipDto_Id(global::Galtaro.Data.Dto.Entities.EntityRelationshipDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_RelationshipTypeId")]
        private static extern void __set_EntityRelationshipDto_RelationshipTypeId(global::Galtaro.Data.Dto.Entities.EntityRelationshipDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_RoleName")]
        private static extern void __set_EntityRelationshipDto_RoleName(global::Galtaro.Data.Dto.Entities.EntityRelationshipDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_LinkedEntityId")]
        private static extern void __set_EntityRelationshipDto_LinkedEntityId(global::Galtaro.Data.Dto.Entities.EntityRelationshipDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_LinkedEntityName")]
        private static extern void __set_EntityRelationshipDto_LinkedEntityName(global::Galtaro.Data.Dto.Entities.EntityRelationshipDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ViewerIsParent")]
        private static extern void __set_EntityRelationshipDto_ViewerIsParent(global::Galtaro.Data.Dto.Entities.EntityRelationshipDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityRelationshipTypeDto_Id(global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_EntityRelationshipTypeDto_Name(global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ParentRoleName")]
        private static extern void __set_EntityRelationshipTypeDto_ParentRoleName(global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ChildRoleName")]
        private static extern void __set_EntityRelationshipTypeDto_ChildRoleName(global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityRelationshipUpsertDto_Id(global::Galtaro.Data.Dto.Entities.EntityRelationshipUpsertDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_RelationshipTypeId")]
        private static extern void __set_EntityRelationshipUpsertDto_RelationshipTypeId(global::Galtaro.Data.Dto.Entities.EntityRelationshipUpsertDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ParentEntityId")]
        private static extern void __set_EntityRelationshipUpsertDto_ParentEntityId(global::Galtaro.Data.Dto.Entities.EntityRelationshipUpsertDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ChildEntityId")]
        private static extern void __set_EntityRelationshipUpsertDto_ChildEntityId(global::Galtaro.Data.Dto.Entities.EntityRelationshipUpsertDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntitySearchResultDto_Id(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_FileAs")]
        private static extern void __set_EntitySearchResultDto_FileAs(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_EntitySearchResultDto_Name(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Matches")]
        private static extern void __set_EntitySearchResultDto_Matches(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto obj, string[] value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsInactive")]
        private static extern void __set_EntitySearchResultDto_IsInactive(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_NameMatches")]
        private static extern void __set_EntitySearchResultDto_NameMatches(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto obj, string[] value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_EntityTagEntityDto_Id(global::Galtaro.Data.Dto.Entities.EntityTagEntityDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityId")]
        private static extern void __set_EntityTagEntityDto_EntityId(global::Galtaro.Data.Dto.Entities.EntityTagEntityDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityTagId")]
        private static extern void __set_EntityTagEntityDto_EntityTagId(global::Galtaro.Data.Dto.Entities.EntityTagEntityDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_TagName")]
        private static extern void __set_EntityTagEntityDto_TagName(global::Galtaro.Data.Dto.Entities.EntityTagEntityDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_EntityTagGroupId")]
        private static extern void __set_EntityTagEntityDto_EntityTagGroupId(global::Galtaro.Data.Dto.Entities.EntityTagEntityDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Entity")]
        private static extern void __set_EntityUpdateResult_Entity(global::Galtaro.Data.Dto.Entities.EntityUpdateResult obj, global::Galtaro.Data.Dto.Entities.EntityDto value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CurrentEntity")]
        private static extern void __set_EntityUpdateResult_CurrentEntity(global::Galtaro.Data.Dto.Entities.EntityUpdateResult obj, global::Galtaro.Data.Dto.Entities.CurrentEntityDto value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_NegatableIdDto_Id(global::Galtaro.Data.Dto.Entities.NegatableIdDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_IsNot")]
        private static extern void __set_NegatableIdDto_IsNot(global::Galtaro.Data.Dto.Entities.NegatableIdDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CurrentEntity")]
        private static extern void __set_PersonDeleteResult_CurrentEntity(global::Galtaro.Data.Dto.Entities.PersonDeleteResult obj, global::Galtaro.Data.Dto.Entities.CurrentEntityDto value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Person")]
        private static extern void __set_PersonUpsertResult_Person(global::Galtaro.Data.Dto.Entities.PersonUpsertResult obj, global::Galtaro.Data.Dto.Entities.EntityPersonDto value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_CurrentEntity")]
        private static extern void __set_PersonUpsertResult_CurrentEntity(global::Galtaro.Data.Dto.Entities.PersonUpsertResult obj, global::Galtaro.Data.Dto.Entities.CurrentEntityDto value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_VendorCardDto_Id(global::Galtaro.Data.Dto.Entities.VendorCardDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_VendorCardDto_Name(global::Galtaro.Data.Dto.Entities.VendorCardDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_AccountingId")]
        private static extern void __set_VendorCardDto_AccountingId(global::Galtaro.Data.Dto.Entities.VendorCardDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_ClearAccountingLink")]
        private static extern void __set_VendorCardDto_ClearAccountingLink(global::Galtaro.Data.Dto.Entities.VendorCardDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Id")]
        private static extern void __set_PaymentMethodDto_Id(global::Galtaro.Data.Dto.Payments.PaymentMethodDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PaymentTypeId")]
        private static extern void __set_PaymentMethodDto_PaymentTypeId(global::Galtaro.Data.Dto.Payments.PaymentMethodDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_Name")]
        private static extern void __set_PaymentMethodDto_Name(global::Galtaro.Data.Dto.Payments.PaymentMethodDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessor(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name="set_PaymentType")]
        private static extern void __set_PaymentMethodDto_PaymentType(global::Galtaro.Data.Dto.Payments.PaymentMethodDto obj, global::Galtaro.Data.Dto.Payments.Enums.PaymentTypeEnum value);
    }
}
