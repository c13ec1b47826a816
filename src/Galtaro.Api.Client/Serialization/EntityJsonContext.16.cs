using System.Text.Json.Serialization;
using System.Collections.Generic;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Search;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated serialization context for the /api/entity/* requests and responses.
/// </summary>
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
// NEXA-1950 - General Info tab on the entity detail card.
[JsonSerializable(typeof(EntityGeneralInfoDto))]
[JsonSerializable(typeof(EntityUpdateResult))]
// NEXA-1953 - Payment Provider Accounts tab on the entity detail card.
[JsonSerializable(typeof(List<CustomerPaymentAccountDto>))]
[JsonSerializable(typeof(CustomerPaymentAccountDto))]
// NEXA-1954 - People tab on the entity detail card.
[JsonSerializable(typeof(PersonUpsertResult))]
[JsonSerializable(typeof(PersonDeleteResult))]
[JsonSerializable(typeof(EntityPersonDto))]
[JsonSerializable(typeof(EntityIntakeDto))]
// NEXA-1955 - Addresses tab on the entity detail card.
[JsonSerializable(typeof(EntityAddressDto))]
[JsonSerializable(typeof(List<EntityAddressDto>))]
[JsonSerializable(typeof(AutoGeocodeSettingDto))]
[JsonSerializable(typeof(AddressResolveResultDto))]
[JsonSerializable(typeof(AddressCandidateDto))]
[JsonSerializable(typeof(List<AddressCandidateDto>))]
[JsonSerializable(typeof(IReadOnlyList<AddressCandidateDto>))]
[JsonSerializable(typeof(AddressGeocodeUpdateDto))]
// NEXA-1956 - Contacts tab on the entity detail card.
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
// NEXA-1958 - Custom Fields tab on the entity detail card.
[JsonSerializable(typeof(EntityCustomFieldDto))]
// NEXA-1960 - card tabs (Customer / Vendor / Employee).
[JsonSerializable(typeof(CustomerPromotionDto))]
[JsonSerializable(typeof(CustomerCardDto))]
[JsonSerializable(typeof(VendorCardDto))]
[JsonSerializable(typeof(EmployeeCardDto))]
// NEXA-1964 - Relationships tab on the entity detail card.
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
// NEXA-2250 - Contact tab.
[JsonSerializable(typeof(CreateEntityResponseDto))]
[JsonSerializable(typeof(EntityDuplicateCandidateDto))]
[JsonSerializable(typeof(List<EntityDuplicateCandidateDto>))]
[JsonSerializable(typeof(DuplicateContactDto))]
[JsonSerializable(typeof(List<DuplicateContactDto>))]
// NEXA-1948 - Current Entity pane (timeline).
[JsonSerializable(typeof(PagedResult<EntityTimelineItemDto>))]
[JsonSerializable(typeof(EntityTimelineItemDto))]
[JsonSerializable(typeof(TimelineEventParticipantDto))]
[JsonSerializable(typeof(List<TimelineEventParticipantDto>))]
// NEXA-2131 - message attachments.
[JsonSerializable(typeof(List<MessageAttachmentDto>))]
// NEXA-2043 - equipment tab + maintenance schedule (register).
[JsonSerializable(typeof(EntityEquipmentDto))]
[JsonSerializable(typeof(List<EntityEquipmentDto>))]
[JsonSerializable(typeof(IReadOnlyList<EntityEquipmentDto>))]
[JsonSerializable(typeof(EquipmentMaintenanceDto))]
[JsonSerializable(typeof(EquipmentServiceHistoryDto))]
[JsonSerializable(typeof(UpdateEquipmentMaintenanceScheduleRequest))]
[JsonSerializable(typeof(SetEquipmentInactiveRequest))]
// NEXA-2022 / NEXA-2023 / NEXA-2025 - advanced search builder and year-distinct
// dropdown.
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
// NEXA-2190 / NEXA-2191 / NEXA-2192 / NEXA-2194 / NEXA-2196 / NEXA-2198 / NEXA-2201 -
// merge preview, possible duplicates, and audit history.
[JsonSerializable(typeof(EntityMergeRequest))]
[JsonSerializable(typeof(EntityMergePreviewDto))]
[JsonSerializable(typeof(EntityMergeTableCountDto))]
[JsonSerializable(typeof(List<EntityMergeTableCountDto>))]
[JsonSerializable(typeof(EntityMergeHistoryDto))]
[JsonSerializable(typeof(List<EntityMergeHistoryDto>))]
[JsonSerializable(typeof(EntityMergeUndoResultDto))]
[JsonSerializable(typeof(PossibleDuplicateDto))]
[JsonSerializable(typeof(List<PossibleDuplicateDto>))]
public partial class EntityJsonContext : JsonSerializerContext;
