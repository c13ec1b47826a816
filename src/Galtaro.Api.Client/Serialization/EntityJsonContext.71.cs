using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Entities;
using EntityFilterLiteDto = Galtaro.Data.Dto.Entities.EntityFilterLiteDto;
using CustomFieldLinkDto = Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto;
using CustomFieldDto = Galtaro.Data.Dto.CustomFields.CustomFieldDto;
using CustomFieldValueDto = Galtaro.Data.Dto.CustomFields.CustomFieldValueDto;
using CustomFieldAdminDto = Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto;
using CustomListFieldValueDto = Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto;
using CustomFieldLookupDto = Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto;
using CustomFieldTemplateDto = Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto;
using FilterAdminDto = Galtaro.Data.Dto.CustomFields.FilterAdminDto;
using EntityFilterRuleDto = Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto;
using NegatableIdDto = Galtaro.Data.Dto.Entities.NegatableIdDto;
using CreateEntityResponseDto = Galtaro.Data.Dto.Entities.CreateEntityResponseDto;
using EntityDuplicateCandidateDto = Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto;
using DuplicateContactDto = Galtaro.Data.Dto.Entities.DuplicateContactDto;
using CurrentEntityDto = Galtaro.Data.Dto.Entities.CurrentEntityDto;
using EntityGeneralInfoDto = Galtaro.Data.Dto.Entities.EntityGeneralInfoDto;
using EntityUpdateResult = Galtaro.Data.Dto.Entities.EntityUpdateResult;
using CustomerPaymentAccountDto = Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto;
using PersonUpsertResult = Galtaro.Data.Dto.Entities.PersonUpsertResult;
using PersonDeleteResult = Galtaro.Data.Dto.Entities.PersonDeleteResult;
using EntityPersonDto = Galtaro.Data.Dto.Entities.EntityPersonDto;
using EntityIntakeDto = Galtaro.Data.Dto.Entities.EntityIntakeDto;
using EntityTimelineItemDto = Galtaro.Data.Dto.Entities.EntityTimelineItemDto;
using TimelineEventParticipantDto = Galtaro.Data.Dto.Entities.TimelineEventParticipantDto;
using EntityAddressDto = Galtaro.Data.Dto.Entities.EntityAddressDto;
using AutoGeocodeSettingDto = Galtaro.Data.Dto.Entities.AutoGeocodeSettingDto;
using AddressResolveResultDto = Galtaro.Data.Dto.Entities.AddressResolveResultDto;
using AddressCandidateDto = Galtaro.Data.Dto.Entities.AddressCandidateDto;
using AddressGeocodeUpdateDto = Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto;
using SearchRecipientsRequestDto = Galtaro.Data.Dto.Entities.SearchRecipientsRequestDto;
using SearchRecipientsResultDto = Galtaro.Data.Dto.Entities.SearchRecipientsResultDto;
using SearchRecipientDto = Galtaro.Data.Dto.Entities.SearchRecipientDto;
using EntityContactDto = Galtaro.Data.Dto.Entities.EntityContactDto;
using ContactTagDto = Galtaro.Data.Dto.Entities.ContactTagDto;
using EntityCustomFieldDto = Galtaro.Data.Dto.Entities.EntityCustomFieldDto;
using CustomerPromotionDto = Galtaro.Data.Dto.Entities.CustomerPromotionDto;
using CustomerCardDto = Galtaro.Data.Dto.Entities.CustomerCardDto;
using VendorCardDto = Galtaro.Data.Dto.Entities.VendorCardDto;
using EmployeeCardDto = Galtaro.Data.Dto.Entities.EmployeeCardDto;
using EntityRelationshipDto = Galtaro.Data.Dto.Entities.EntityRelationshipDto;
using EntityRelationshipTypeDto = Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto;
using EntityRelationshipUpsertDto = Galtaro.Data.Dto.Entities.EntityRelationshipUpsertDto;
using MessageAttachmentDto = Galtaro.Data.Dto.Messaging.MessageAttachmentDto;
using AdvancedEntitySearchRequestDto = Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRequestDto;
using AdvancedSearchTokenDto = Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto;
using SearchColumnValuesDto = Galtaro.Data.Dto.Search.SearchColumnValuesDto;
using AdvancedEntitySearchResultDto = Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchResultDto;
using AdvancedEntitySearchRowDto = Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRowDto;
using AdvancedEntityContactDto = Galtaro.Data.Dto.Entities.Search.AdvancedEntityContactDto;
using AdvancedEntityAddressDto = Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto;
using AdvancedEntityPersonDto = Galtaro.Data.Dto.Entities.Search.AdvancedEntityPersonDto;
using AdvancedCustomFieldSearchRequestDto = Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto;
using AdvancedCustomFieldSearchResultDto = Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchResultDto;
using AdvancedCustomFieldSearchRowDto = Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRowDto;
using EntityMergeRequest = Galtaro.Data.Dto.Entities.EntityMergeRequest;
using EntityMergePreviewDto = Galtaro.Data.Dto.Entities.EntityMergePreviewDto;
using EntityMergeTableCountDto = Galtaro.Data.Dto.Entities.EntityMergeTableCountDto;
using EntityMergeHistoryDto = Galtaro.Data.Dto.Entities.EntityMergeHistoryDto;
using EntityMergeUndoResultDto = Galtaro.Data.Dto.Entities.EntityMergeUndoResultDto;
using PossibleDuplicateDto = Galtaro.Data.Dto.Entities.PossibleDuplicateDto;
using EntityEquipmentDto = Galtaro.Data.Dto.Entities.EntityEquipmentDto;
using EquipmentMaintenanceDto = Galtaro.Data.Dto.Entities.EquipmentMaintenanceDto;
using EquipmentServiceHistoryDto = Galtaro.Data.Dto.Entities.EquipmentServiceHistoryDto;
using UpdateEquipmentMaintenanceScheduleRequest = Galtaro.Data.Dto.Entities.UpdateEquipmentMaintenanceScheduleRequest;
using SetEquipmentInactiveRequest = Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest;

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// AOT-aware JSON serialization context for entity DTOs.
    /// Uses PropertyNamingPolicy = CamelCase without indentation.
    /// </summary>
    [JsonSourceGenerationOptions(
        GenerationMode = JsonSourceGenerationMode.Default,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    [JsonSerializable(typeof(System.Collections.Generic.List<EntitySearchResultDto>))]
    [JsonSerializable(typeof(EntitySearchResultDto))]
    [JsonSerializable(typeof(EntitySearchRequestDto))]
    [JsonSerializable(typeof(EntityViewHistoryDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<EntityViewHistoryDto>))]
    [JsonSerializable(typeof(EntityFilterLiteDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<EntityFilterLiteDto>))]
    [JsonSerializable(typeof(NegatableIdDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<NegatableIdDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<NegatableIdDto>))]
    [JsonSerializable(typeof(CurrentEntityDto))]
    [JsonSerializable(typeof(EntityGeneralInfoDto))]
    [JsonSerializable(typeof(EntityUpdateResult))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CustomerPaymentAccountDto>))]
    [JsonSerializable(typeof(CustomerPaymentAccountDto))]
    [JsonSerializable(typeof(PersonUpsertResult))]
    [JsonSerializable(typeof(PersonDeleteResult))]
    [JsonSerializable(typeof(EntityPersonDto))]
    [JsonSerializable(typeof(EntityIntakeDto))]
    [JsonSerializable(typeof(EntityAddressDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<EntityAddressDto>))]
    [JsonSerializable(typeof(AutoGeocodeSettingDto))]
    [JsonSerializable(typeof(AddressResolveResultDto))]
    [JsonSerializable(typeof(AddressCandidateDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<AddressCandidateDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<AddressCandidateDto>))]
    [JsonSerializable(typeof(AddressGeocodeUpdateDto))]
    [JsonSerializable(typeof(SearchRecipientsRequestDto))]
    [JsonSerializable(typeof(SearchRecipientsResultDto))]
    [JsonSerializable(typeof(SearchRecipientDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<SearchRecipientDto>))]
    [JsonSerializable(typeof(EntityContactDto))]
    [JsonSerializable(typeof(ContactTagDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ContactTagDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<ContactTagDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.List<int>))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<int>))]
    [JsonSerializable(typeof(EntityCustomFieldDto))]
    [JsonSerializable(typeof(CustomerPromotionDto))]
    [JsonSerializable(typeof(CustomerCardDto))]
    [JsonSerializable(typeof(VendorCardDto))]
    [JsonSerializable(typeof(EmployeeCardDto))]
    [JsonSerializable(typeof(EntityRelationshipDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<EntityRelationshipDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<EntityRelationshipDto>))]
    [JsonSerializable(typeof(EntityRelationshipTypeDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<EntityRelationshipTypeDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<EntityRelationshipTypeDto>))]
    [JsonSerializable(typeof(EntityRelationshipUpsertDto))]
    [JsonSerializable(typeof(CustomFieldLinkDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(CustomFieldDto))]
    [JsonSerializable(typeof(CustomFieldValueDto))]
    [JsonSerializable(typeof(CustomFieldAdminDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CustomFieldAdminDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<CustomFieldAdminDto>))]
    [JsonSerializable(typeof(CustomListFieldValueDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CustomListFieldValueDto>))]
    [JsonSerializable(typeof(CustomFieldLookupDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CustomFieldLookupDto>))]
    [JsonSerializable(typeof(CustomFieldTemplateDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CustomFieldTemplateDto>))]
    [JsonSerializable(typeof(FilterAdminDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<FilterAdminDto>))]
    [JsonSerializable(typeof(EntityFilterRuleDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<EntityFilterRuleDto>))]
    [JsonSerializable(typeof(CreateEntityResponseDto))]
    [JsonSerializable(typeof(EntityDuplicateCandidateDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<EntityDuplicateCandidateDto>))]
    [JsonSerializable(typeof(DuplicateContactDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<DuplicateContactDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PagedResult<EntityTimelineItemDto>))]
    [JsonSerializable(typeof(EntityTimelineItemDto))]
    [JsonSerializable(typeof(TimelineEventParticipantDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<TimelineEventParticipantDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.List<MessageAttachmentDto>))]
    [JsonSerializable(typeof(EntityEquipmentDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<EntityEquipmentDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<EntityEquipmentDto>))]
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
    [JsonSerializable(typeof(System.Collections.Generic.List<EntityMergeTableCountDto>))]
    [JsonSerializable(typeof(EntityMergeHistoryDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<EntityMergeHistoryDto>))]
    [JsonSerializable(typeof(EntityMergeUndoResultDto))]
    [JsonSerializable(typeof(PossibleDuplicateDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<PossibleDuplicateDto>))]
    public partial class EntityJsonContext : JsonSerializerContext
    {
    }
}
