/*
 * Refreshes the session's lookup caches in one pass. Update starts one fetch per cached list at
 * the same time and waits for all of them, with cancellation. It then builds a derived list of
 * memorial life statuses from the product statuses and client settings, and stores that list under
 * its own key. Each fetch is a local function that passes a key, the fetchFresh flag and the token
 * to GetDataAsync, and turns a null result into an empty array. The derived list reads fetched
 * data, so it is built only after every fetch has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Caching;

public sealed partial class CacheService : ICacheService, ISessionScoped
{
    /// <summary>
    /// Gets or refreshes all caches.  Data is fetch in parallel.
    /// </summary>
    /// <param name="ct">Cancels asynchronous requests when fulfilled.</param>
    /// <param name="fetchFresh">
    /// Forces a refresh of data from the server.  If the data was fetched from the server, it is updated in both the
    /// cache and preference storage.  Default value is false.
    /// </param>
    public async ValueTask Update(
        CancellationToken ct,
        bool fetchFresh = false)
    {
        // Each ValueTask is turned into a Task with AsTask so that Task.WhenAll can combine all 36
        // fetches; each one is consumed exactly once here. The fetched lists themselves are thrown
        // away, because only their caching side effects matter at this point. WaitAsync(ct) lets
        // the caller stop waiting when ct is cancelled, even if a fetch is still running. If any
        // fetch faults, the await rethrows once all have finished, and the memorial statuses are
        // not rebuilt.
        await Task.WhenAll(
            GetAccountingClassesAsync().AsTask(),
            GetAddressTypesAsync().AsTask(),
            GetCompaniesAsync().AsTask(),
            GetContactTypesAsync().AsTask(),
            GetEntityGroupsAsync().AsTask(),
            GetEntityTagsAsync().AsTask(),
            GetEntityTypesAsync().AsTask(),
            GetEventPlansAsync().AsTask(),
            GetEventStatusesAsync().AsTask(),
            GetEventTypesAsync().AsTask(),
            GetInventoryLocationsAsync().AsTask(),
            GetOrderCategoriesAsync().AsTask(),
            GetOrderRolesAsync().AsTask(),
            GetOrderStatusesAsync().AsTask(),
            GetOrderTermsAsync().AsTask(),
            GetOrderTypesAsync().AsTask(),
            GetPaymentMethodsAsync().AsTask(),
            GetPersonPrefixesAsync().AsTask(),
            GetPersonSuffixesAsync().AsTask(),
            GetProductsAsync().AsTask(),
            GetProductStatusesAsync().AsTask(),
            GetProductTypesAsync().AsTask(),
            GetProductCategoriesAsync().AsTask(),
            GetProductTagsAsync().AsTask(),
            GetPromotionsAsync().AsTask(),
            GetSubdivisionsAsync().AsTask(),
            GetSettingsAsync().AsTask(),
            GetTaxCodesAsync().AsTask(),

            #region Client Business

            GetBreedsAsync().AsTask(),
            GetGendersAsync().AsTask(),
            GetSpeciesAsync().AsTask(),
            GetRenewMethodsAsync().AsTask(),
            GetDeliveryMethodsAsync().AsTask(),
            GetSendMethodsAsync().AsTask(),
            GetProductBatteriesAsync().AsTask(),
            GetProductBatteryPlansAsync().AsTask()

            #endregion
        ).WaitAsync(ct);

        // This step runs only after every fetch above has completed without error, because it
        // reads the product status and settings lists.
        await BuildMemorialLifeStatusesAsync();

        // The method's statements end here. Everything below is a local function that captures
        // fetchFresh and ct from the enclosing call.
        return;

        // This is the pattern every fetch below follows: call GetDataAsync with one
        // CachingPreferences key, the caller's fetchFresh flag and ct, then replace a null result
        // with an empty array. Callers therefore never see null, and an empty cached list is
        // indistinguishable from a missing one.
        async ValueTask<IReadOnlyList<AccountingClassDto>> GetAccountingClassesAsync() => await GetDataAsync<IReadOnlyList<AccountingClassDto>>(
            CachingPreferences.AccountingClassesKey,
            fetchFresh,
            ct) ?? Array.Empty<AccountingClassDto>();

        async ValueTask<IReadOnlyList<AddressTypeDto>> GetAddressTypesAsync() => await GetDataAsync<IReadOnlyList<AddressTypeDto>>(
            CachingPreferences.AddressTypesKey,
            fetchFresh,
            ct) ?? Array.Empty<AddressTypeDto>();

        async ValueTask<IReadOnlyList<CompanyDto>> GetCompaniesAsync() => await GetDataAsync<IReadOnlyList<CompanyDto>>(
            CachingPreferences.CompaniesKey,
            fetchFresh,
            ct) ?? Array.Empty<CompanyDto>();

        async ValueTask<IReadOnlyList<ContactTypeDto>> GetContactTypesAsync() => await GetDataAsync<IReadOnlyList<ContactTypeDto>>(
            CachingPreferences.ContactTypesKey,
            fetchFresh,
            ct) ?? Array.Empty<ContactTypeDto>();

        async ValueTask<IReadOnlyList<EntityGroupDto>> GetEntityGroupsAsync() => await GetDataAsync<IReadOnlyList<EntityGroupDto>>(
            CachingPreferences.EntityGroupsKey,
            fetchFresh,
            ct) ?? Array.Empty<EntityGroupDto>();

        async ValueTask<IReadOnlyList<EntityTagDto>> GetEntityTagsAsync() => await GetDataAsync<IReadOnlyList<EntityTagDto>>(
            CachingPreferences.EntityTagsKey,
            fetchFresh,
            ct) ?? Array.Empty<EntityTagDto>();

        async ValueTask<IReadOnlyList<EntityTypeDto>> GetEntityTypesAsync() => await GetDataAsync<IReadOnlyList<EntityTypeDto>>(
            CachingPreferences.EntityTypesKey,
            fetchFresh,
            ct) ?? Array.Empty<EntityTypeDto>();

        async ValueTask<IReadOnlyList<EventPlanDto>> GetEventPlansAsync() => await GetDataAsync<IReadOnlyList<EventPlanDto>>(
            CachingPreferences.EventPlansKey,
            fetchFresh,
            ct) ?? Array.Empty<EventPlanDto>();

        async ValueTask<IReadOnlyList<EventStatusDto>> GetEventStatusesAsync() => await GetDataAsync<IReadOnlyList<EventStatusDto>>(
            CachingPreferences.EventStatusesKey,
            fetchFresh,
            ct) ?? Array.Empty<EventStatusDto>();

        async ValueTask<IReadOnlyList<EventTypeDto>> GetEventTypesAsync() => await GetDataAsync<IReadOnlyList<EventTypeDto>>(
            CachingPreferences.EventTypesKey,
            fetchFresh,
            ct) ?? Array.Empty<EventTypeDto>();

        async ValueTask<IReadOnlyList<InventoryLocationDto>> GetInventoryLocationsAsync() => await GetDataAsync<IReadOnlyList<InventoryLocationDto>>(
            CachingPreferences.InventoryLocationsKey,
            fetchFresh,
            ct) ?? Array.Empty<InventoryLocationDto>();

        async ValueTask<IReadOnlyList<OrderCategoryDto>> GetOrderCategoriesAsync() => await GetDataAsync<IReadOnlyList<OrderCategoryDto>>(
            CachingPreferences.OrderCategoriesKey,
            fetchFresh,
            ct) ?? Array.Empty<OrderCategoryDto>();

        async ValueTask<IReadOnlyList<OrderRoleDto>> GetOrderRolesAsync() => await GetDataAsync<IReadOnlyList<OrderRoleDto>>(
            CachingPreferences.OrderRolesKey,
            fetchFresh,
            ct) ?? Array.Empty<OrderRoleDto>();

        async ValueTask<IReadOnlyList<OrderStatusDto>> GetOrderStatusesAsync() => await GetDataAsync<IReadOnlyList<OrderStatusDto>>(
            CachingPreferences.OrderStatusesKey,
            fetchFresh,
            ct) ?? Array.Empty<OrderStatusDto>();

        async ValueTask<IReadOnlyList<OrderTermDto>> GetOrderTermsAsync() => await GetDataAsync<IReadOnlyList<OrderTermDto>>(
            CachingPreferences.OrderTermsKey,
            fetchFresh,
            ct) ?? Array.Empty<OrderTermDto>();

        async ValueTask<IReadOnlyList<OrderTypeDto>> GetOrderTypesAsync() => await GetDataAsync<IReadOnlyList<OrderTypeDto>>(
            CachingPreferences.OrderTypesKey,
            fetchFresh,
            ct) ?? Array.Empty<OrderTypeDto>();

        async ValueTask<IReadOnlyList<PaymentMethodDto>> GetPaymentMethodsAsync() => await GetDataAsync<IReadOnlyList<PaymentMethodDto>>(
            CachingPreferences.PaymentMethodsKey,
            fetchFresh,
            ct) ?? Array.Empty<PaymentMethodDto>();

        async ValueTask<IReadOnlyList<PersonPrefixDto>> GetPersonPrefixesAsync() => await GetDataAsync<IReadOnlyList<PersonPrefixDto>>(
            CachingPreferences.PersonPrefixesKey,
            fetchFresh,
            ct) ?? Array.Empty<PersonPrefixDto>();

        async ValueTask<IReadOnlyList<PersonSuffixDto>> GetPersonSuffixesAsync() => await GetDataAsync<IReadOnlyList<PersonSuffixDto>>(
            CachingPreferences.PersonSuffixesKey,
            fetchFresh,
            ct) ?? Array.Empty<PersonSuffixDto>();

        // Products are fetched here only to fill their cache; nothing in this method reads the
        // result.
        async ValueTask<IReadOnlyList<ProductDto>> GetProductsAsync() => await GetDataAsync<IReadOnlyList<ProductDto>>(
            CachingPreferences.ProductsKey,
            fetchFresh,
            ct) ?? Array.Empty<ProductDto>();

        // This list is fetched twice: once in the parallel batch, and again by
        // BuildMemorialLifeStatusesAsync, which filters it by Type.
        async ValueTask<IReadOnlyList<ProductStatusDto>> GetProductStatusesAsync() => await GetDataAsync<IReadOnlyList<ProductStatusDto>>(
            CachingPreferences.ProductStatusesKey,
            fetchFresh,
            ct) ?? Array.Empty<ProductStatusDto>();

        async ValueTask<IReadOnlyList<ProductTypeDto>> GetProductTypesAsync() => await GetDataAsync<IReadOnlyList<ProductTypeDto>>(
            CachingPreferences.ProductTypesKey,
            fetchFresh,
            ct) ?? Array.Empty<ProductTypeDto>();

        async ValueTask<IReadOnlyList<ProductCategoryDto>> GetProductCategoriesAsync() => await GetDataAsync<IReadOnlyList<ProductCategoryDto>>(
            CachingPreferences.ProductCategoriesKey,
            fetchFresh,
            ct) ?? Array.Empty<ProductCategoryDto>();

        async ValueTask<IReadOnlyList<ProductTagDto>> GetProductTagsAsync() => await GetDataAsync<IReadOnlyList<ProductTagDto>>(
            CachingPreferences.ProductTagsKey,
            fetchFresh,
            ct) ?? Array.Empty<ProductTagDto>();

        async ValueTask<IReadOnlyList<PromotionDto>> GetPromotionsAsync() => await GetDataAsync<IReadOnlyList<PromotionDto>>(
            CachingPreferences.PromotionsKey,
            fetchFresh,
            ct) ?? Array.Empty<PromotionDto>();

        async ValueTask<IReadOnlyList<SubdivisionDto>> GetSubdivisionsAsync() => await GetDataAsync<IReadOnlyList<SubdivisionDto>>(
            CachingPreferences.SubdivisionsKey,
            fetchFresh,
            ct) ?? Array.Empty<SubdivisionDto>();

        // The settings list is also requested a second time by BuildMemorialLifeStatusesAsync,
        // which searches it for inventory and memorial status entries by Group and Name.
        async ValueTask<IReadOnlyList<ClientSettingDto>> GetSettingsAsync() => await GetDataAsync<IReadOnlyList<ClientSettingDto>>(
            CachingPreferences.SettingsKey,
            fetchFresh,
            ct) ?? Array.Empty<ClientSettingDto>();

        async ValueTask<IReadOnlyList<TaxCodeDto>> GetTaxCodesAsync() => await GetDataAsync<IReadOnlyList<TaxCodeDto>>(
            CachingPreferences.TaxCodesKey,
            fetchFresh,
            ct) ?? Array.Empty<TaxCodeDto>();

        // Client Business

        async ValueTask<IReadOnlyList<BreedDto>> GetBreedsAsync() => await GetDataAsync<IReadOnlyList<BreedDto>>(
            CachingPreferences.BreedsKey,
            fetchFresh,
            ct) ?? Array.Empty<BreedDto>();

        // The fetches from here on belong to the client business region. They follow the same
        // key-to-empty-array pattern and run in the same parallel batch.
        async ValueTask<IReadOnlyList<GenderDto>> GetGendersAsync() => await GetDataAsync<IReadOnlyList<GenderDto>>(
            CachingPreferences.GendersKey,
            fetchFresh,
            ct) ?? Array.Empty<GenderDto>();

        async ValueTask<IReadOnlyList<SpecieDto>> GetSpeciesAsync() => await GetDataAsync<IReadOnlyList<SpecieDto>>(
            CachingPreferences.SpeciesKey,
            fetchFresh,
            ct) ?? Array.Empty<SpecieDto>();

        async ValueTask<IReadOnlyList<RenewMethodDto>> GetRenewMethodsAsync() => await GetDataAsync<IReadOnlyList<RenewMethodDto>>(
            CachingPreferences.RenewMethodsKey,
            fetchFresh,
            ct) ?? Array.Empty<RenewMethodDto>();

        async ValueTask<IReadOnlyList<DeliveryMethodDto>> GetDeliveryMethodsAsync() => await GetDataAsync<IReadOnlyList<DeliveryMethodDto>>(
            CachingPreferences.DeliveryMethodsKey,
            fetchFresh,
            ct) ?? Array.Empty<DeliveryMethodDto>();

        async ValueTask<IReadOnlyList<SendMethodDto>> GetSendMethodsAsync() => await GetDataAsync<IReadOnlyList<SendMethodDto>>(
            CachingPreferences.SendMethodsKey,
            fetchFresh,
            ct) ?? Array.Empty<SendMethodDto>();

        // Battery and battery plan lists are cached like the rest. Nothing in this method reads
        // them afterward.
        async ValueTask<IReadOnlyList<ProductBatteryDto>> GetProductBatteriesAsync() => await GetDataAsync<IReadOnlyList<ProductBatteryDto>>(
            CachingPreferences.ProductBatteriesKey,
            fetchFresh,
            ct) ?? Array.Empty<ProductBatteryDto>();

        async ValueTask<IReadOnlyList<ProductBatteryPlanDto>> GetProductBatteryPlansAsync() => await GetDataAsync<IReadOnlyList<ProductBatteryPlanDto>>(
            CachingPreferences.ProductBatteryPlansKey,
            fetchFresh,
            ct) ?? Array.Empty<ProductBatteryPlanDto>();

        // Builds the memorial life status list, writes it to persistent cache storage, and then
        // updates the in-memory entry under MemorialLifeStatusesKey. The list takes one of two
        // shapes, chosen by the inventory tracking setting.
        async ValueTask BuildMemorialLifeStatusesAsync()
        {
            // This calls GetDataAsync again with the same fetchFresh flag and token as the
            // parallel batch used, and the same null-to-empty rule applies. If no statuses are
            // returned, the filter below simply adds nothing.
            var statuses = await GetProductStatusesAsync();

            // Get the default settings first
            var settings = await GetSettingsAsync();
            // A setting matches only when both Group and Name are equal to the given strings. If
            // several entries match, the first one wins. If none matches, FirstOrDefault yields
            // null, and that null is passed on as is.
            var inventoryTrackingDisabled = settings.FirstOrDefault(p => p is { Group: "Settings", Name: "PD-INVENTORYTRACKINGDISABLED" });
            // These memorial settings may each be null when absent. They are handed to
            // parseProductStatus together with the fixed short number paired with each one.
            var activeSetting = settings.FirstOrDefault(p => p is { Group: "Settings", Name: "CL-MEMORIAL-ACTIVESTATUS" });
            var expiringSetting = settings.FirstOrDefault(p => p is { Group: "Settings", Name: "CL-MEMORIAL-EXPIRINGSTATUS" });
            var getWellSetting = settings.FirstOrDefault(p => p is { Group: "Settings", Name: "CL-MEMORIAL-GETWELLSTATUS" });
            var inactiveSetting = settings.FirstOrDefault(p => p is { Group: "Settings", Name: "CL-MEMORIAL-INACTIVESTATUS" });
            var lostSetting = settings.FirstOrDefault(p => p is { Group: "Settings", Name: "CL-MEMORIAL-LOSTSTATUS" });
            // The received setting is used only in the tracking-enabled branch. The other five are
            // used only in the disabled branch.
            var receivedSetting = settings.FirstOrDefault(p => p is { Group: "Settings", Name: "CL-MEMORIAL-RECEIVEDSTATUS" });

            // Build based on whether inventory tracking is enabled
            if (inventoryTrackingDisabled?.Value == "1")
            {
                // If inventory tracking is disabled, return only the 5 life statuses (no inventory statuses)
                List<ProductStatusDto> output =
                [
                    parseProductStatus(activeSetting, (short)1),
                    parseProductStatus(expiringSetting, (short)2),
                    parseProductStatus(getWellSetting, (short)3),
                    parseProductStatus(inactiveSetting, (short)4),
                    parseProductStatus(lostSetting, (short)5)
                ];

                // The list is first written through CacheDataAsync and awaited, and only afterward
                // is the in-memory entry replaced. A cancelled token can therefore stop the
                // process before the second step runs.
                await CacheDataAsync(CachingPreferences.MemorialLifeStatusesKey, output, ct);
                // The update function ignores the current cached value and returns the same list
                // instance that was just stored. The stored value is always a whole replacement,
                // never a merge.
                Update<IReadOnlyList<ProductStatusDto>>(CachingPreferences.MemorialLifeStatusesKey,
                    _ => output,
                    token: ct);
            }
            else
            {
                // If inventory tracking is enabled, return only the receive status + life statuses (not the full inventory set)
                List<ProductStatusDto> output = [parseProductStatus(receivedSetting, (short)0)];
                // The received entry stays first and is followed by every fetched status whose
                // Type is exactly 2, in their original order. For example, statuses with Type
                // values 1, 2, 3, 2 produce an output of three entries: received, then the two
                // Type 2 statuses. The branch is taken whenever the tracking setting is missing or
                // its Value is anything other than "1", such as "0" or null.
                output.AddRange(statuses.Where(p => p.Type == 2));

                // Both branches store under the same key, so whichever branch ran last decides the
                // cached shape for readers of MemorialLifeStatusesKey.
                await CacheDataAsync(CachingPreferences.MemorialLifeStatusesKey, output, ct);
                Update<IReadOnlyList<ProductStatusDto>>(CachingPreferences.MemorialLifeStatusesKey,
                    _ => output,
                    token: ct);
            }
        }
    }
}
