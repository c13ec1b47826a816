/*
 * Declares a System.Text.Json source-generation context that supplies compile-time serialization
 * metadata for the client's entity, search, custom-field, timeline, equipment and merge DTOs.
 * Callers pass the context, or one of its generated type-info properties such as those on
 * EntityJsonContext.Default, to JsonSerializer instead of relying on runtime reflection. Each
 * JsonSerializable attribute registers one root type. Types reachable through a registered type's
 * properties also get metadata. A root type that is never listed cannot be resolved through this
 * context.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Search;

namespace Galtaro.Api.Client.Serialization;

// CamelCase naming makes a property such as EntityId read and write as "entityId", and
// WriteIndented false keeps the output compact. Default mode generates both metadata and fast-path
// serialization code. The class is partial and has no body because the source generator writes its
// members. List<T> and IReadOnlyList<T> of the same DTO are registered separately because the
// generator resolves metadata by the exact declared type argument. A call typed as
// IReadOnlyList<ContactTagDto> therefore needs its own entry even when List<ContactTagDto> is
// present. The same holds for a closed generic such as PagedResult<EntityTimelineItemDto>.
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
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
/* Entity */
[JsonSerializable(typeof(CurrentEntityDto))]
[JsonSerializable(typeof(EntityGeneralInfoDto))]
[JsonSerializable(typeof(EntityUpdateResult))]
[JsonSerializable(typeof(List<CustomerPaymentAccountDto>))]
[JsonSerializable(typeof(CustomerPaymentAccountDto))]
[JsonSerializable(typeof(PersonUpsertResult))]
[JsonSerializable(typeof(PersonDeleteResult))]
[JsonSerializable(typeof(EntityPersonDto))]
/* Entity - Intake */
[JsonSerializable(typeof(EntityIntakeDto))]
/* Entity - Address & Geocoding */
[JsonSerializable(typeof(EntityAddressDto))]
[JsonSerializable(typeof(List<EntityAddressDto>))]
[JsonSerializable(typeof(AutoGeocodeSettingDto))]
[JsonSerializable(typeof(AddressResolveResultDto))]
[JsonSerializable(typeof(AddressCandidateDto))]
[JsonSerializable(typeof(List<AddressCandidateDto>))]
[JsonSerializable(typeof(IReadOnlyList<AddressCandidateDto>))]
[JsonSerializable(typeof(AddressGeocodeUpdateDto))]
/* Entity - Search Recipients */
[JsonSerializable(typeof(SearchRecipientsRequestDto))]
[JsonSerializable(typeof(SearchRecipientsResultDto))]
[JsonSerializable(typeof(SearchRecipientDto))]
[JsonSerializable(typeof(List<SearchRecipientDto>))]
/* Contact */
[JsonSerializable(typeof(EntityContactDto))]
[JsonSerializable(typeof(ContactTagDto))]
[JsonSerializable(typeof(List<ContactTagDto>))]
[JsonSerializable(typeof(IReadOnlyList<ContactTagDto>))]
[JsonSerializable(typeof(List<int>))]
[JsonSerializable(typeof(IReadOnlyList<int>))]
/* Custom Fields (Shared) */
[JsonSerializable(typeof(EntityCustomFieldDto))]
[JsonSerializable(typeof(CustomerPromotionDto))]
[JsonSerializable(typeof(CustomerCardDto))]
[JsonSerializable(typeof(VendorCardDto))]
[JsonSerializable(typeof(EmployeeCardDto))]
/* Entity Relationship */
[JsonSerializable(typeof(EntityRelationshipDto))]
[JsonSerializable(typeof(List<EntityRelationshipDto>))]
[JsonSerializable(typeof(IReadOnlyList<EntityRelationshipDto>))]
[JsonSerializable(typeof(EntityRelationshipTypeDto))]
[JsonSerializable(typeof(List<EntityRelationshipTypeDto>))]
[JsonSerializable(typeof(IReadOnlyList<EntityRelationshipTypeDto>))]
[JsonSerializable(typeof(EntityRelationshipUpsertDto))]
/* Custom Fields (Organization) */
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
/* Custom Fields (Organization - Filters) */
[JsonSerializable(typeof(FilterAdminDto))]
[JsonSerializable(typeof(List<FilterAdminDto>))]
[JsonSerializable(typeof(EntityFilterRuleDto))]
[JsonSerializable(typeof(List<EntityFilterRuleDto>))]
/* Create Entity */
[JsonSerializable(typeof(CreateEntityResponseDto))]
/* Entity Duplicates */
[JsonSerializable(typeof(EntityDuplicateCandidateDto))]
[JsonSerializable(typeof(List<EntityDuplicateCandidateDto>))]
[JsonSerializable(typeof(DuplicateContactDto))]
[JsonSerializable(typeof(List<DuplicateContactDto>))]
/* Timeline */
[JsonSerializable(typeof(PagedResult<EntityTimelineItemDto>))]
[JsonSerializable(typeof(EntityTimelineItemDto))]
[JsonSerializable(typeof(TimelineEventParticipantDto))]
[JsonSerializable(typeof(List<TimelineEventParticipantDto>))]
[JsonSerializable(typeof(List<MessageAttachmentDto>))]
/* Equipment */
[JsonSerializable(typeof(EntityEquipmentDto))]
[JsonSerializable(typeof(List<EntityEquipmentDto>))]
[JsonSerializable(typeof(IReadOnlyList<EntityEquipmentDto>))]
[JsonSerializable(typeof(EquipmentMaintenanceDto))]
[JsonSerializable(typeof(EquipmentServiceHistoryDto))]
[JsonSerializable(typeof(UpdateEquipmentMaintenanceScheduleRequest))]
[JsonSerializable(typeof(SetEquipmentInactiveRequest))]
/* Entity - Advanced Search */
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

/* Entity Merge */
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
