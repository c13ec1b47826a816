/*
 * Exposes the server's entity endpoints as one typed method per call. Each method builds a
 * relative path, often with ids, enum names or flags interpolated into it, and passes that path,
 * along with an optional body or query object, to the GetAsync, PostAsync, PutAsync or DeleteAsync
 * helpers inherited from GaltaroTenantAreaBase. The base receives the authenticated client and the
 * "entity" segment at construction. Apart from one fixed merge timeout the class holds no state,
 * so the methods are independent and can be called in any order. Most methods await the helper and
 * return its typed result unchanged, while the merge and duplicate methods near the end return the
 * helper's task directly.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.CustomFields.Enums;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Api.Client.Areas.Entity
{
    /// <summary>
    /// The primary-constructor parameter is used only in the base call, so this class keeps no
    /// field of its own for the client; every request goes through the inherited helpers.
    /// </summary>
    public class EntityArea(IAuthenticatedWebClient client) : GaltaroTenantAreaBase(client, "entity")
    {
        public async Task<CreateEntityResponseDto> CreateEntityAsync(EntityIntakeDto intake)
        {
            return await PostAsync<CreateEntityResponseDto>("create", intake);
        }

        /// <summary>
        /// Checks an unsaved intake for likely duplicates by sending the same body that
        /// CreateEntityAsync would send, so callers can warn before creating;
        /// GetPossibleDuplicatesAsync instead works on an entity that already exists.
        /// </summary>
        public async Task<List<EntityDuplicateCandidateDto>> GetPotentialDuplicatesAsync(EntityIntakeDto intake)
        {
            return await PostAsync<List<EntityDuplicateCandidateDto>>("potential-duplicates", intake);
        }
        public async Task<List<ContactTagDto>> ListContactTagsAsync()
        {
            return await GetAsync<List<ContactTagDto>>("contact-tag");
        }

        public async Task<ContactTagDto> UpsertContactTagAsync(ContactTagDto tag)
        {
            return await PostAsync<ContactTagDto>("contact-tag", tag);
        }

        public async Task DeleteContactTagAsync(int id)
        {
            // The null-forgiving operator only silences the compiler's nullable check, and the
            // helper still receives a real null as its second argument; the other parameterless
            // deletes below use the same pattern.
            await DeleteAsync($"contact-tag/{id}", null!);
        }
        public async Task<List<EntitySearchResultDto>> SearchLightAsync(EntitySearchRequestDto searchDto)
        {
            // The search request object goes in the GetAsync argument slot that
            // GetViewHistoryAsync and GetTimelineForEntityAsync use for their query objects,
            // rather than being sent as a post body.
            return await GetAsync<List<EntitySearchResultDto>>("search", searchDto);
        }

        public async Task<List<EntityFilterLiteDto>> ListEntityFiltersAsync()
        {
            return await GetAsync<List<EntityFilterLiteDto>>("filters");
        }

        public async Task<List<EntityViewHistoryDto>> GetViewHistoryAsync(int? take = null)
        {
            // A null take produces a null query object, so the helper gets no query at all; take =
            // 10 produces an anonymous object whose single property take is 10.
            var query = take is null ? null : new { take };
            return await GetAsync<List<EntityViewHistoryDto>>("view-history", query);
        }

        public async Task<EntityViewHistoryDto> RecordViewHistoryAsync(int entityId)
        {
            return await PostAsync<EntityViewHistoryDto>($"view-history/{entityId}");
        }

        public async Task ClearViewHistoryAsync()
        {
            await DeleteAsync("view-history", null!);
        }
        /// <summary>
        /// Shares the "current/{id}" prefix with GetGeneralInfoAsync, which appends "/generalinfo"
        /// to fetch a separate, narrower DTO for the same entity.
        /// </summary>
        public async Task<CurrentEntityDto> GetCurrentEntity(int id)
        {
            return await GetAsync<CurrentEntityDto>($"current/{id}");
        }

        public async Task<int> GetLastEntityIdAsync()
        {
            return await GetAsync<int>("last-entity-id");
        }
        public async Task<PagedResult<EntityTimelineItemDto>> GetTimelineForEntityAsync(int entityId, int? page = null, int? pageSize = null, bool includeEvents = true, bool includeOrders = true, bool includeMessages = true, bool sortDescending = true, string? search = null)
        {
            // Every parameter goes into the anonymous query object, including nulls. With the
            // defaults, events, orders and messages are all included and sorted newest first, and
            // page, pageSize and search are left to whatever the helper does with null values.
            return await GetAsync<PagedResult<EntityTimelineItemDto>>($"{entityId}/timeline", new { page, pageSize, includeEvents, includeOrders, includeMessages, sortDescending, search });
        }
        public async Task<List<EntityEquipmentDto>> GetEquipmentAsync(int entityId)
        {
            return await GetAsync<List<EntityEquipmentDto>>($"{entityId}/equipment");
        }

        public async Task<List<EntityEquipmentDto>> UpdateMaintenanceScheduleAsync(int customerEquipmentMaintenanceId, int schedule)
        {
            // The maintenance id appears both in the route and in the request body, so the two
            // must match; the call returns the refreshed equipment list rather than only the
            // changed schedule.
            var request = new UpdateEquipmentMaintenanceScheduleRequest
            {
                CustomerEquipmentMaintenanceId = customerEquipmentMaintenanceId,
                Schedule = schedule
            };

            return await PutAsync<List<EntityEquipmentDto>>($"equipment/maintenance/{customerEquipmentMaintenanceId}/schedule", request);
        }

        public async Task<List<EntityEquipmentDto>> SetEquipmentInactiveAsync(int orderItemId, bool isInactive)
        {
            // Equipment is addressed here by order item id, while the maintenance variant below
            // reuses the same SetEquipmentInactiveRequest type keyed by a maintenance id; both
            // return the updated equipment list.
            return await PutAsync<List<EntityEquipmentDto>>($"equipment/{orderItemId}/inactive",
                new SetEquipmentInactiveRequest { IsInactive = isInactive });
        }

        public async Task<List<EntityEquipmentDto>> SetMaintenanceInactiveAsync(int customerEquipmentMaintenanceId, bool isInactive)
        {
            return await PutAsync<List<EntityEquipmentDto>>($"equipment/maintenance/{customerEquipmentMaintenanceId}/inactive",
                new SetEquipmentInactiveRequest { IsInactive = isInactive });
        }
        public async Task<List<CustomFieldAdminDto>> ListCustomFieldsAdminAsync()
        {
            return await GetAsync<List<CustomFieldAdminDto>>("custom-field-admin");
        }

        public async Task<CustomFieldAdminDto> UpsertCustomFieldAdminAsync(CustomFieldAdminDto dto)
        {
            return await PostAsync<CustomFieldAdminDto>("custom-field-admin", dto);
        }

        public async Task DeleteCustomFieldAdminAsync(int id)
        {
            await DeleteAsync($"custom-field-admin/{id}", null!);
        }

        /// <summary>
        /// Interpolating a CustomFieldOwnerType writes the enum's ToString result, which is the
        /// member name for a defined value and the number for an undefined one; every owner-based
        /// route below is built the same way.
        /// </summary>
        public async Task<List<CustomFieldLookupDto>> GetTemplateFiltersAsync(CustomFieldOwnerType owner)
        {
            return await GetAsync<List<CustomFieldLookupDto>>($"template-filters/{owner}");
        }

        public async Task<List<CustomFieldLookupDto>> GetTemplateFieldsAsync(CustomFieldOwnerType owner)
        {
            return await GetAsync<List<CustomFieldLookupDto>>($"template-fields/{owner}");
        }

        public async Task<List<CustomFieldTemplateDto>> GetTemplatesAsync(CustomFieldOwnerType owner, int filterId)
        {
            return await GetAsync<List<CustomFieldTemplateDto>>($"templates/{owner}/{filterId}");
        }

        public async Task<CustomFieldTemplateDto> UpsertTemplateAsync(CustomFieldOwnerType owner, CustomFieldTemplateDto dto)
        {
            return await PostAsync<CustomFieldTemplateDto>($"template/{owner}", dto);
        }

        public async Task DeleteTemplateAsync(CustomFieldOwnerType owner, int id)
        {
            await DeleteAsync($"template/{owner}/{id}", null!);
        }

        public async Task<List<FilterAdminDto>> GetFiltersAsync(CustomFieldOwnerType owner)
        {
            return await GetAsync<List<FilterAdminDto>>($"filters/{owner}");
        }

        public async Task<FilterAdminDto> UpsertFilterAsync(CustomFieldOwnerType owner, FilterAdminDto dto)
        {
            return await PostAsync<FilterAdminDto>($"filter/{owner}", dto);
        }

        public async Task DeleteFilterAsync(CustomFieldOwnerType owner, int id)
        {
            await DeleteAsync($"filter/{owner}/{id}", null!);
        }

        /// <summary>
        /// Takes only a filter id, while GetFilterRulesAsync also puts the owner type in the path
        /// to reach the owner-specific rules.
        /// </summary>
        public async Task<List<EntityFilterRuleDto>> GetEntityFilterRulesAsync(int filterId)
        {
            return await GetAsync<List<EntityFilterRuleDto>>($"entity-filter-rules/{filterId}");
        }

        public async Task<List<EntityFilterRuleDto>> GetFilterRulesAsync(CustomFieldOwnerType owner, int filterId)
        {
            return await GetAsync<List<EntityFilterRuleDto>>($"filter-rules/{owner}/{filterId}");
        }

        public async Task<List<CustomFieldLookupDto>> GetEntityFilterRuleOptionsAsync(EntityFilterRuleKind kind)
        {
            // The rule kind is written into the path by its enum name, as the owner type is above.
            return await GetAsync<List<CustomFieldLookupDto>>($"entity-filter-rule-options/{kind}");
        }

        public async Task<EntityFilterRuleDto> UpsertEntityFilterRuleAsync(int filterId, EntityFilterRuleDto dto)
        {
            return await PostAsync<EntityFilterRuleDto>($"entity-filter-rule/{filterId}", dto);
        }

        public async Task DeleteEntityFilterRuleAsync(EntityFilterRuleKind kind, int id)
        {
            await DeleteAsync($"entity-filter-rule/{kind}/{id}", null!);
        }
        public async Task<IReadOnlyList<CustomFieldLinkDto>> GetCustomFieldsAsync(int entityId)
        {
            return await GetAsync<IReadOnlyList<CustomFieldLinkDto>>($"{entityId}/custom-fields");
        }

        /// <summary>
        /// Uses the PutAsync overload with no type argument, so the caller gets only completion or
        /// failure and no saved value back.
        /// </summary>
        public async Task SaveCustomFieldAsync(CustomFieldValueDto dto)
        {
            await PutAsync("custom-field", dto);
        }

        public async Task DeleteCustomFieldAsync(int id)
        {
            await DeleteAsync($"custom-field/{id}", null!);
        }

        public async Task<CustomerCardDto> UpsertCustomerAsync(CustomerCardDto dto)
        {
            return await PostAsync<CustomerCardDto>("customer-card", dto);
        }

        public async Task<List<TaxCodeDto>> ListOverrideTaxCodesAsync()
        {
            return await GetAsync<List<TaxCodeDto>>("override-tax-codes");
        }

        public async Task<VendorCardDto> UpsertVendorAsync(VendorCardDto dto)
        {
            return await PostAsync<VendorCardDto>("vendor-card", dto);
        }

        public async Task<EmployeeCardDto> UpsertEmployeeAsync(EmployeeCardDto dto)
        {
            return await PostAsync<EmployeeCardDto>("employee-card", dto);
        }

        public async Task<EntityGeneralInfoDto> GetGeneralInfoAsync(int id)
        {
            return await GetAsync<EntityGeneralInfoDto>($"current/{id}/generalinfo");
        }
        public async Task<EntityUpdateResult> UpdateEntityAsync(EntityDto entityDto)
        {
            return await PostAsync<EntityUpdateResult>("entity", entityDto);
        }

        public async Task<PersonUpsertResult> UpsertPersonAsync(EntityPersonDto personDto)
        {
            return await PostAsync<PersonUpsertResult>("person", personDto);
        }
        /// <summary>
        /// Unlike the other deletes, this one uses the generic DeleteAsync so the server's
        /// PersonDeleteResult reaches the caller.
        /// </summary>
        public async Task<PersonDeleteResult> DeletePersonAsync(int id)
        {
            return await DeleteAsync<PersonDeleteResult>($"person/{id}", null!);
        }

        public async Task<SearchRecipientsResultDto> GetSearchRecipientsAsync(SearchRecipientsRequestDto request)
        {
            return await PostAsync<SearchRecipientsResultDto>("recipients", request);
        }
        public async Task<EntityContactDto> UpsertContactAsync(EntityContactDto dto)
        {
            return await PostAsync<EntityContactDto>("contact", dto);
        }

        public async Task DeleteContactAsync(int id)
        {
            await DeleteAsync($"contact/{id}", null!);
        }
        public async Task<List<EntityAddressDto>> ListAddressesAsync(int entityId)
        {
            return await GetAsync<List<EntityAddressDto>>($"{entityId}/addresses");
        }

        public async Task<EntityAddressDto> UpsertAddressAsync(EntityAddressDto dto)
        {
            return await PostAsync<EntityAddressDto>("address", dto);
        }

        public async Task DeleteAddressAsync(int id)
        {
            await DeleteAsync($"address/{id}", null!);
        }

        public async Task<AutoGeocodeSettingDto> GetAutoGeocodeModeAsync(int entityId)
        {
            return await GetAsync<AutoGeocodeSettingDto>($"address/auto-geocode-mode/{entityId}");
        }

        public async Task<AddressResolveResultDto> ResolveAddressAsync(int id, bool force = false)
        {
            // The flag is written as lowercase "true" or "false" by hand, because bool.ToString
            // would give "True" or "False". For example, ResolveAddressAsync(12, true) requests
            // "address/12/resolve?force=true".
            return await GetAsync<AddressResolveResultDto>($"address/{id}/resolve?force={(force ? "true" : "false")}");
        }

        public async Task UpdateAddressGeocodeAsync(AddressGeocodeUpdateDto dto)
        {
            // A non-generic post: the geocode update returns nothing to the caller.
            await PostAsync("address/geocode", dto);
        }
        public async Task<CustomerEventPlanDto> UpsertCustomerEventPlanAsync(CustomerEventPlanDto dto)
        {
            return await PostAsync<CustomerEventPlanDto>("event-plan", dto);
        }

        public async Task DeleteCustomerEventPlanAsync(int id)
        {
            await DeleteAsync($"event-plan/{id}", null!);
        }
        public async Task<EntityGroupEntityDto> UpsertGroupAsync(EntityGroupEntityDto dto)
        {
            return await PostAsync<EntityGroupEntityDto>("group", dto);
        }

        public async Task DeleteGroupAsync(int id)
        {
            await DeleteAsync($"group/{id}", null!);
        }
        public async Task<CustomerPromotionDto> UpsertPromotionAsync(CustomerPromotionDto dto)
        {
            return await PostAsync<CustomerPromotionDto>("promotion", dto);
        }

        public async Task DeletePromotionAsync(int id)
        {
            await DeleteAsync($"promotion/{id}", null!);
        }
        public async Task<IReadOnlyList<EntityRelationshipTypeDto>> GetRelationshipTypesAsync()
        {
            return await GetAsync<IReadOnlyList<EntityRelationshipTypeDto>>("relationship-types");
        }

        public async Task<EntityRelationshipUpsertDto> UpsertRelationshipAsync(EntityRelationshipUpsertDto dto)
        {
            return await PostAsync<EntityRelationshipUpsertDto>("relationship", dto);
        }

        public async Task DeleteRelationshipAsync(int id)
        {
            await DeleteAsync($"relationship/{id}", null!);
        }
        /// <summary>
        /// Returns the customer's whole payment account list after the upsert, not just the saved
        /// account, and SetAsDefaultPaymentAccountAsync does the same.
        /// </summary>
        public async Task<IReadOnlyList<CustomerPaymentAccountDto>> UpsertPaymentAccountAsync(CustomerPaymentAccountDto dto)
        {
            return await PostAsync<IReadOnlyList<CustomerPaymentAccountDto>>("payment-account", dto);
        }

        public async Task<IReadOnlyList<CustomerPaymentAccountDto>> SetAsDefaultPaymentAccountAsync(int id, bool isDefault)
        {
            // The bool is interpolated through bool.ToString, so it appears capitalised in the
            // path; (4, true) becomes "payment-account/default/4/True".
            return await PutAsync<IReadOnlyList<CustomerPaymentAccountDto>>($"payment-account/default/{id}/{isDefault}");
        }

        public async Task DeletePaymentAccountAsync(int id)
        {
            await DeleteAsync($"payment-account/{id}", null!);
        }
        public async Task<IReadOnlyList<EntityCompanyDto>> UpdateCompaniesAsync(int id, int[] selected)
        {
            // The selected company ids are sent as the body, a bare int array, and the resulting
            // company links come back as the result; UpdateEntityTagsAsync follows the same shape
            // for tags.
            return await PostAsync<IReadOnlyList<EntityCompanyDto>>($"update-companies/{id}", selected);
        }

        public async Task<IReadOnlyList<EntityTagEntityDto>> UpdateEntityTagsAsync(int id, int[] selected)
        {
            return await PostAsync<IReadOnlyList<EntityTagEntityDto>>($"update-entity-tags/{id}", selected);
        }

        public async Task<bool> SetEntityActiveAsync(int id, bool isActive)
        {
            // Like the payment default flag, isActive is written capitalised, so
            // SetEntityActiveAsync(7, false) targets "entity/7/active/False".
            return await PutAsync<bool>($"entity/{id}/active/{isActive}");
        }

        /// <summary>
        /// Passed only to MergeAsync and UndoMergeAsync, which use the PostAsync overload that
        /// takes a timeout; PreviewMergeAsync and every other call in this class use the helper's
        /// default.
        /// </summary>
        private static readonly TimeSpan MergeTimeout = TimeSpan.FromMinutes(15);

        /// <summary>
        /// The expression-bodied members from here on return the helper's task without awaiting it.
        /// No state machine is built, and an exception that PostAsync throws before returning a
        /// task reaches the caller directly rather than through the task.
        /// </summary>
        public Task<EntityMergePreviewDto> PreviewMergeAsync(EntityMergeRequest request) =>
            PostAsync<EntityMergePreviewDto>("merge/preview", request);

        public Task<EntityMergeHistoryDto> MergeAsync(EntityMergeRequest request) =>
            PostAsync<EntityMergeHistoryDto>("merge", request, MergeTimeout);

        /// <summary>
        /// Lists merges with a GET on "merge", the same path that MergeAsync posts to.
        /// </summary>
        public Task<List<EntityMergeHistoryDto>> ListMergesAsync() => GetAsync<List<EntityMergeHistoryDto>>("merge");

        /// <summary>
        /// The query string is appended only when dismissed pairs are wanted; entity 5 with
        /// includeDismissed gives "5/possible-duplicates?includeDismissed=true", and without it
        /// just "5/possible-duplicates".
        /// </summary>
        public Task<List<PossibleDuplicateDto>> GetPossibleDuplicatesAsync(int entityId, bool includeDismissed = false) =>
            GetAsync<List<PossibleDuplicateDto>>($"{entityId}/possible-duplicates{(includeDismissed ? "?includeDismissed=true" : "")}");

        /// <summary>
        /// The result type is nullable, so callers must handle an entity that has no merge card.
        /// </summary>
        public Task<PossibleDuplicateDto?> GetMergeCardAsync(int entityId) =>
            GetAsync<PossibleDuplicateDto?>($"{entityId}/merge-card");

        /// <summary>
        /// Dismissing posts to this path and RestorePossibleDuplicateAsync deletes the same path,
        /// so the two calls undo each other for a given pair of entity ids.
        /// </summary>
        public Task DismissPossibleDuplicateAsync(int entityId, int otherEntityId) =>
            PostAsync($"{entityId}/possible-duplicates/{otherEntityId}/dismiss", null!);

        public Task RestorePossibleDuplicateAsync(int entityId, int otherEntityId) =>
            DeleteAsync($"{entityId}/possible-duplicates/{otherEntityId}/dismiss", null!);

        /// <summary>
        /// Sends no body and only the merge id in the path, with the same 15-minute timeout as the
        /// merge itself.
        /// </summary>
        public Task<EntityMergeUndoResultDto> UndoMergeAsync(int mergeId) =>
            PostAsync<EntityMergeUndoResultDto>($"merge/{mergeId}/undo", null!, MergeTimeout);

        public async Task<EntitySendMessageResultDto> SendMessageAsync(int entityId, EntitySendMessageRequestDto request)
        {
            // The target entity id goes in the path and the message details in the body; the
            // caller receives the server's send result.
            return await PostAsync<EntitySendMessageResultDto>($"{entityId}/sendmessage", request);
        }
    }
}
