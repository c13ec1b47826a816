/*
 * Seeds the session's reference-data caches once, guarded by a seed flag and a lock so that
 * concurrent callers run the seeding only once. Every collection is first loaded from storage
 * under a scope built from the tenant key and user name. A network refresh of everything follows
 * when the caller asks for fresh data or any required collection came back empty. Client settings
 * are then refreshed on every successful seed. The flag is set only at the end, so a failed or
 * cancelled run leaves the cache unseeded and the next call tries again.
 */
using System.Collections.Concurrent;
using Uno.Extensions.Reactive;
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

/// <inheritdoc cref="ICacheService"/>
public sealed partial class CacheService : ICacheService, ISessionScoped
{
    /// <inheritdoc cref="ICacheService.SeedReferencesAsync"/>
    public async Task SeedReferencesAsync(bool fetchFresh, CancellationToken ct)
    {
        // Fast path with no lock: once seeding has finished, later calls return at once.
        if (_isSeeded) return;

        // The wait sits outside the try, so if cancellation stops the wait, the finally block does
        // not release a lock this call never took.
        await _seedLock.WaitAsync(ct);
        try
        {
            // Second check after taking the lock: another caller may have finished seeding while
            // this one waited, and seeding again would repeat all the storage loads.
            if (_isSeeded) return;

            // One scope is built here and passed to every storage load below and to the settings
            // refresh, so all of them use the same tenant key and user name.
            var scope = new ScopeContext(_client.GaltaroTenant.TenantKey, _client.UserName);

            // All 36 storage loads run at once, including the eight optional ones that the check
            // below gates with IsResourceEnabled. The selector varies by type: Name for most,
            // Description falling back to SKU for products, Value for settings and Symbol for
            // product batteries. If any load throws, the exception surfaces from this await and
            // the seed flag stays false.
            await Task.WhenAll(
                LoadFromStorageAsync(_accountingClasses, nameof(AccountingClassDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_addressTypes, nameof(AddressTypeDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_companies, nameof(CompanyDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_contactTypes, nameof(ContactTypeDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_entityGroups, nameof(EntityGroupDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_entityTags, nameof(EntityTagDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_entityTypes, nameof(EntityTypeDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_eventPlans, nameof(EventPlanDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_eventStatuses, nameof(EventStatusDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_eventTypes, nameof(EventTypeDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_inventoryLocations, nameof(InventoryLocationDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_orderCategories, nameof(OrderCategoryDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_orderRoles, nameof(OrderRoleDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_orderStatuses, nameof(OrderStatusDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_orderTerms, nameof(OrderTermDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_orderTypes, nameof(OrderTypeDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_paymentMethods, nameof(PaymentMethodDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_personPrefixes, nameof(PersonPrefixDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_personSuffixes, nameof(PersonSuffixDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_products, nameof(ProductDto), static i => i.Description ?? i.SKU, scope, ct),
                LoadFromStorageAsync(_productStatuses, nameof(ProductStatusDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_productTypes, nameof(ProductTypeDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_productCategories, nameof(ProductCategoryDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_productTags, nameof(ProductTagDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_promotions, nameof(PromotionDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_subdivisions, nameof(SubdivisionDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_settings, nameof(ClientSettingDto), static i => i.Value, scope, ct),
                LoadFromStorageAsync(_taxCodes, nameof(TaxCodeDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_breeds, nameof(BreedDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_genders, nameof(GenderDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_species, nameof(SpecieDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_renewMethods, nameof(RenewMethodDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_deliveryMethods, nameof(DeliveryMethodDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_sendMethods, nameof(SendMethodDto), static i => i.Name, scope, ct),
                LoadFromStorageAsync(_productBatteries, nameof(ProductBatteryDto), static i => i.Symbol, scope, ct),
                LoadFromStorageAsync(_productBatteryPlans, nameof(ProductBatteryPlanDto), static i => i.Name, scope, ct)
            );

            // Only a count of exactly zero triggers the network. If an awaited collection is null,
            // null == 0 is false, so a null result does not count as empty. The || chain stops at
            // the first true term, and the awaits after it are skipped. For example, if fetchFresh
            // is false and _companies is empty, the check ends at the third collection. The last
            // eight terms count as empty only while that resource is enabled.
            var needsNetwork = fetchFresh
                || (await _accountingClasses)?.Count == 0
                || (await _addressTypes)?.Count == 0
                || (await _companies)?.Count == 0
                || (await _contactTypes)?.Count == 0
                || (await _entityGroups)?.Count == 0
                || (await _entityTags)?.Count == 0
                || (await _entityTypes)?.Count == 0
                || (await _eventPlans)?.Count == 0
                || (await _eventStatuses)?.Count == 0
                || (await _eventTypes)?.Count == 0
                || (await _inventoryLocations)?.Count == 0
                || (await _orderCategories)?.Count == 0
                || (await _orderRoles)?.Count == 0
                || (await _orderStatuses)?.Count == 0
                || (await _orderTerms)?.Count == 0
                || (await _orderTypes)?.Count == 0
                || (await _paymentMethods)?.Count == 0
                || (await _personPrefixes)?.Count == 0
                || (await _personSuffixes)?.Count == 0
                || (await _products)?.Count == 0
                || (await _productStatuses)?.Count == 0
                || (await _productTypes)?.Count == 0
                || (await _productCategories)?.Count == 0
                || (await _productTags)?.Count == 0
                || (await _promotions)?.Count == 0
                || (await _subdivisions)?.Count == 0
                || (await _settings)?.Count == 0
                || (await _taxCodes)?.Count == 0
                || (IsResourceEnabled(nameof(BreedDto)) && (await _breeds)?.Count == 0)
                || (IsResourceEnabled(nameof(GenderDto)) && (await _genders)?.Count == 0)
                || (IsResourceEnabled(nameof(SpecieDto)) && (await _species)?.Count == 0)
                || (IsResourceEnabled(nameof(RenewMethodDto)) && (await _renewMethods)?.Count == 0)
                || (IsResourceEnabled(nameof(DeliveryMethodDto)) && (await _deliveryMethods)?.Count == 0)
                || (IsResourceEnabled(nameof(SendMethodDto)) && (await _sendMethods)?.Count == 0)
                || (IsResourceEnabled(nameof(ProductBatteryDto)) && (await _productBatteries)?.Count == 0)
                || (IsResourceEnabled(nameof(ProductBatteryPlanDto)) && (await _productBatteryPlans)?.Count == 0);

            // When fetchFresh is false and every required collection already has items, the data
            // loaded from storage is kept as it is.
            if (needsNetwork)
            {
                // RefreshAllAsync is called without the scope, unlike the storage loads and the
                // settings refresh.
                await RefreshAllAsync(ct);
            }

            // Refresh settings to get latest server values
            await RefreshAsync(_settings, nameof(ClientSettingDto), static i => i.Value, scope, ct);

            // Reached only if every step above completed, so any exception or cancellation leaves
            // seeding to be retried.
            _isSeeded = true;
        }
        finally
        {
            // Runs on early return, exception and cancellation alike, so a failed seed never
            // leaves the lock held and waiting callers can proceed.
            _seedLock.Release();
        }
    }
}
