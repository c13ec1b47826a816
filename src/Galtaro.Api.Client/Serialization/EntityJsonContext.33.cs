/*
 * Sets up a System.Text.Json source-generation context for the entity, contact, custom-field,
 * timeline, equipment, search and merge data objects. At build time the generator reads the
 * attributes on the partial class and emits serialization metadata for each registered type and
 * for the types reachable through its properties. Callers pass this context or one of its
 * generated type-info properties to JsonSerializer, so those types are handled without reflection
 * at run time. Each list shape is registered in its own right (List, IReadOnlyList and PagedResult
 * forms), because each closed generic type used as a top-level payload needs its own root entry.
 */
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using System.Collections.Generic;
using Galtaro.Data.Dto.Search;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Api.Client.Serialization
{
    // The camel-case policy applies when writing and when reading, so a property EntityId is
    // written as "entityId", and on reading only "entityId" binds, since matching is
    // case-sensitive unless the options say otherwise. WriteIndented false keeps payloads compact.
    // Default generation mode emits both type metadata and fast-path serialization code where the
    // generator can. The generator also adds one typed property per registered type, such as
    // ListEntityAddressDto for List<EntityAddressDto>. Passing this context a root type that is
    // not registered here, directly or through a registered type, fails at run time rather than at
    // compile time, so a new payload type or a new collection shape of an existing one needs its
    // own attribute line.
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false,
        GenerationMode = JsonSourceGenerationMode.Default)]
    [JsonSerializable(typeof(List<EntitySearchResultDto>))]
    [JsonSerializable(typeof(EntitySearchResultDto))]
    [JsonSerializable(typeof(EntitySearchRequestDto))]

    // Recently-viewed history
    [JsonSerializable(typeof(EntityViewHistoryDto))]
    [JsonSerializable(typeof(List<EntityViewHistoryDto>))]

    // Custom-field-filter dropdown
    [JsonSerializable(typeof(EntityFilterLiteDto))]
    [JsonSerializable(typeof(List<EntityFilterLiteDto>))]

    // EntityFilterRuleDto.ExcludeIds/IncludeIds (domain-specific reconcile + filter inline bar)
    [JsonSerializable(typeof(NegatableIdDto))]
    [JsonSerializable(typeof(List<NegatableIdDto>))]
    [JsonSerializable(typeof(IReadOnlyList<NegatableIdDto>))]

    // Current-Entity detail view (just-viewed entity + linked Person)
    [JsonSerializable(typeof(CurrentEntityDto))]
    [JsonSerializable(typeof(EntityGeneralInfoDto))]
    [JsonSerializable(typeof(EntityUpdateResult))]
    [JsonSerializable(typeof(List<CustomerPaymentAccountDto>))]
    [JsonSerializable(typeof(CustomerPaymentAccountDto))]

    // Person-edit panel sync results
    [JsonSerializable(typeof(PersonUpsertResult))]
    [JsonSerializable(typeof(PersonDeleteResult))]

    // My Agenda
    [JsonSerializable(typeof(EntityPersonDto))]
    [JsonSerializable(typeof(EntityIntakeDto))]
    [JsonSerializable(typeof(EntityAddressDto))]
    [JsonSerializable(typeof(List<EntityAddressDto>))]
    [JsonSerializable(typeof(AutoGeocodeSettingDto))]
    
    // Address geocoding + smart resolve
    [JsonSerializable(typeof(AddressResolveResultDto))]
    [JsonSerializable(typeof(AddressCandidateDto))]
    [JsonSerializable(typeof(List<AddressCandidateDto>))]
    [JsonSerializable(typeof(IReadOnlyList<AddressCandidateDto>))]
    [JsonSerializable(typeof(AddressGeocodeUpdateDto))]

    // Search Recipients
    [JsonSerializable(typeof(SearchRecipientsRequestDto))]
    [JsonSerializable(typeof(SearchRecipientsResultDto))]
    [JsonSerializable(typeof(SearchRecipientDto))]
    [JsonSerializable(typeof(List<SearchRecipientDto>))]

    // Entity Contacts
    [JsonSerializable(typeof(EntityContactDto))]
    [JsonSerializable(typeof(ContactTagDto))]
    [JsonSerializable(typeof(List<ContactTagDto>))]
    [JsonSerializable(typeof(IReadOnlyList<ContactTagDto>))]
    [JsonSerializable(typeof(List<int>))]
    [JsonSerializable(typeof(IReadOnlyList<int>))]

    // Entity Form v2
    [JsonSerializable(typeof(EntityCustomFieldDto))]
    [JsonSerializable(typeof(CustomerPromotionDto))]
    [JsonSerializable(typeof(CustomerCardDto))]
    [JsonSerializable(typeof(VendorCardDto))]
    [JsonSerializable(typeof(EmployeeCardDto))]
    [JsonSerializable(typeof(EntityRelationshipDto))]
    [JsonSerializable(typeof(List<EntityRelationshipDto>))]
    [JsonSerializable(typeof(IReadOnlyList<EntityRelationshipDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>))]
    [JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>))]
    [JsonSerializable(typeof(EntityRelationshipUpsertDto))]
    [JsonSerializable(typeof(CustomFieldLinkDto))]
    [JsonSerializable(typeof(List<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(IReadOnlyList<CustomFieldLinkDto>))]

    // Custom fields admin
    [JsonSerializable(typeof(CustomFieldDto))]
    [JsonSerializable(typeof(CustomFieldValueDto))]
    [JsonSerializable(typeof(CustomFieldAdminDto))]
    [JsonSerializable(typeof(List<CustomFieldAdminDto>))]
    [JsonSerializable(typeof(IReadOnlyList<CustomFieldAdminDto>))]
    [JsonSerializable(typeof(CustomListFieldValueDto))]
    [JsonSerializable(typeof(List<CustomListFieldValueDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>))]
    [JsonSerializable(typeof(FilterAdminDto))]
    [JsonSerializable(typeof(List<FilterAdminDto>))]
    [JsonSerializable(typeof(EntityFilterRuleDto))]
    [JsonSerializable(typeof(List<EntityFilterRuleDto>))]
    [JsonSerializable(typeof(CreateEntityResponseDto))]
    [JsonSerializable(typeof(EntityDuplicateCandidateDto))]
    [JsonSerializable(typeof(List<EntityDuplicateCandidateDto>))]
    [JsonSerializable(typeof(DuplicateContactDto))]
    [JsonSerializable(typeof(List<DuplicateContactDto>))]

    // Timeline
    [JsonSerializable(typeof(PagedResult<EntityTimelineItemDto>))]
    [JsonSerializable(typeof(EntityTimelineItemDto))]
    [JsonSerializable(typeof(TimelineEventParticipantDto))]
    [JsonSerializable(typeof(List<TimelineEventParticipantDto>))]
    [JsonSerializable(typeof(List<MessageAttachmentDto>))]

    // Equipment Sub-Page
    [JsonSerializable(typeof(EntityEquipmentDto))]
    [JsonSerializable(typeof(List<EntityEquipmentDto>))]
    [JsonSerializable(typeof(IReadOnlyList<EntityEquipmentDto>))]
    [JsonSerializable(typeof(EquipmentMaintenanceDto))]
    [JsonSerializable(typeof(EquipmentServiceHistoryDto))]
    [JsonSerializable(typeof(UpdateEquipmentMaintenanceScheduleRequest))]
    [JsonSerializable(typeof(SetEquipmentInactiveRequest))]

    // Advanced Search v2 (AdvSearch*)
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

    // Person Merge & Undo
    [JsonSerializable(typeof(EntityMergeRequest))]
    [JsonSerializable(typeof(EntityMergePreviewDto))]
    [JsonSerializable(typeof(EntityMergeTableCountDto))]
    [JsonSerializable(typeof(List<EntityMergeTableCountDto>))]
    [JsonSerializable(typeof(EntityMergeHistoryDto))]
    [JsonSerializable(typeof(List<EntityMergeHistoryDto>))]
    [JsonSerializable(typeof(EntityMergeUndoResultDto))]
    [JsonSerializable(typeof(PossibleDuplicateDto))]
    [JsonSerializable(typeof(List<PossibleDuplicateDto>))]
    public partial class EntityJsonContext : JsonSerializerContext
    {
    }
}
