/*
 * Keeps the session's cached lookup and configuration lists current by calling RefreshAsync for
 * each resource, one cache field at a time. RefreshAllAsync builds one ScopeContext from the
 * client's tenant key and user name, starts a refresh for every listed resource at once and waits
 * for all of them. RefreshResourceAsync takes a single resource key and refreshes only the cache
 * field matching that key, with forceRevalidate set to true. Each call passes the cache field, the
 * resource key string, a selector that picks one string from each item, the scope and the
 * cancellation token. IsResourceEnabled checks a key against CacheCatalog and the tenant's
 * capability set.
 */
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Caching;

/// <summary>
/// Orchestrates per-resource cache refresh for enum / lookup / config data using
/// <see cref="ICachePort{T}"/>.
/// </summary>
public sealed partial class CacheService : ICacheService, ISessionScoped
{
    /// <summary>
    /// Refreshes every enum / lookup / config resource concurrently via
    /// <see cref="Task.WhenAll(Task[])"/>, so the cost is roughly one round trip
    /// rather than one round trip per resource.
    /// </summary>
    public async ValueTask RefreshAllAsync(CancellationToken ct = default)
    {
        // The scope is read once, before any refresh starts, so every resource in this pass uses
        // the same tenant key and user name even if the client's values change while the refreshes
        // run.
        ScopeContext scope = new ScopeContext(_client.GaltaroTenant.TenantKey, _client.UserName);

        // Each RefreshAsync call starts its work as soon as the array is built, so the refreshes
        // are already running before WhenAll is reached. None of these calls passes
        // forceRevalidate, so RefreshAsync uses its default for it. ProductDto is not in this list
        // and is refreshed only through RefreshResourceAsync. Most entries select Name from each
        // item; ClientSettingDto selects Value and ProductBatteryDto selects Symbol.
        Task[] tasks =
        [
            RefreshAsync(_accountingClasses, "AccountingClassDto", i => i.Name, scope, ct),
            RefreshAsync(_addressTypes, "AddressTypeDto", i => i.Name, scope, ct),
            RefreshAsync(_companies, "CompanyDto", i => i.Name, scope, ct),
            RefreshAsync(_contactTypes, "ContactTypeDto", i => i.Name, scope, ct),
            RefreshAsync(_entityGroups, "EntityGroupDto", i => i.Name, scope, ct),
            RefreshAsync(_entityTags, "EntityTagDto", i => i.Name, scope, ct),
            RefreshAsync(_entityTypes, "EntityTypeDto", i => i.Name, scope, ct),
            RefreshAsync(_eventPlans, "EventPlanDto", i => i.Name, scope, ct),
            RefreshAsync(_eventStatuses, "EventStatusDto", i => i.Name, scope, ct),
            RefreshAsync(_eventTypes, "EventTypeDto", i => i.Name, scope, ct),
            RefreshAsync(_inventoryLocations, "InventoryLocationDto", i => i.Name, scope, ct),
            RefreshAsync(_orderCategories, "OrderCategoryDto", i => i.Name, scope, ct),
            RefreshAsync(_orderRoles, "OrderRoleDto", i => i.Name, scope, ct),
            RefreshAsync(_orderStatuses, "OrderStatusDto", i => i.Name, scope, ct),
            RefreshAsync(_orderTerms, "OrderTermDto", i => i.Name, scope, ct),
            RefreshAsync(_orderTypes, "OrderTypeDto", i => i.Name, scope, ct),
            RefreshAsync(_paymentMethods, "PaymentMethodDto", i => i.Name, scope, ct),
            RefreshAsync(_personPrefixes, "PersonPrefixDto", i => i.Name, scope, ct),
            RefreshAsync(_personSuffixes, "PersonSuffixDto", i => i.Name, scope, ct),
            RefreshAsync(_productStatuses, "ProductStatusDto", i => i.Name, scope, ct),
            RefreshAsync(_productTypes, "ProductTypeDto", i => i.Name, scope, ct),
            RefreshAsync(_productCategories, "ProductCategoryDto", i => i.Name, scope, ct),
            RefreshAsync(_productTags, "ProductTagDto", i => i.Name, scope, ct),
            RefreshAsync(_promotions, "PromotionDto", i => i.Name, scope, ct),
            RefreshAsync(_subdivisions, "SubdivisionDto", i => i.Name, scope, ct),
            RefreshAsync(_settings, "ClientSettingDto", i => i.Value, scope, ct),
            RefreshAsync(_taxCodes, "TaxCodeDto", i => i.Name, scope, ct),
            RefreshAsync(_breeds, "BreedDto", i => i.Name, scope, ct),
            RefreshAsync(_genders, "GenderDto", i => i.Name, scope, ct),
            RefreshAsync(_species, "SpecieDto", i => i.Name, scope, ct),
            RefreshAsync(_renewMethods, "RenewMethodDto", i => i.Name, scope, ct),
            RefreshAsync(_deliveryMethods, "DeliveryMethodDto", i => i.Name, scope, ct),
            RefreshAsync(_sendMethods, "SendMethodDto", i => i.Name, scope, ct),
            RefreshAsync(_productBatteries, "ProductBatteryDto", i => i.Symbol, scope, ct),
            RefreshAsync(_productBatteryPlans, "ProductBatteryPlanDto", i => i.Name, scope, ct),
        ];

        // WhenAll waits for every refresh to finish, including the ones that run after another has
        // failed. If any of them faults, awaiting it throws that failure to the caller, and the
        // other refreshes are not rolled back. A cancelled token surfaces here as well.
        await Task.WhenAll(tasks);
    }

    /// <summary>
    /// Dispatches an invalidation resource key to the matching concrete
    /// <c>RefreshAsync&lt;T&gt;</c> call via a switch.
    /// Unknown keys log a warning and no-op — catalog drift between server and
    /// client surfaces as a log entry rather than an exception.
    /// </summary>
    public async ValueTask RefreshResourceAsync(string resourceKey, CancellationToken ct = default)
    {
        // The scope is built the same way as in RefreshAllAsync, so a refresh of one resource uses
        // the same tenant and user scope as a full pass would.
        ScopeContext scope = new ScopeContext(_client.GaltaroTenant.TenantKey, _client.UserName);

        // The string switch matches exactly and is case-sensitive. For example,
        // "accountingclassdto" does not match "AccountingClassDto", so it falls through to the
        // default branch.
        switch (resourceKey)
        {
            // Each case passes resourceKey as the key argument, and at that point it equals the
            // case literal. The key sent to RefreshAsync is therefore the same string
            // RefreshAllAsync uses for that resource.
            case "AccountingClassDto":
                // forceRevalidate: true is the only difference from the matching entry in
                // RefreshAllAsync, apart from the call being awaited alone rather than through
                // WhenAll.
                await RefreshAsync(_accountingClasses, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "AddressTypeDto":
                await RefreshAsync(_addressTypes, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "CompanyDto":
                await RefreshAsync(_companies, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "ContactTypeDto":
                await RefreshAsync(_contactTypes, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "EntityGroupDto":
                await RefreshAsync(_entityGroups, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "EntityTagDto":
                await RefreshAsync(_entityTags, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "EntityTypeDto":
                await RefreshAsync(_entityTypes, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "EventPlanDto":
                await RefreshAsync(_eventPlans, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "EventStatusDto":
                await RefreshAsync(_eventStatuses, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "EventTypeDto":
                await RefreshAsync(_eventTypes, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "InventoryLocationDto":
                await RefreshAsync(_inventoryLocations, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "OrderCategoryDto":
                await RefreshAsync(_orderCategories, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "OrderRoleDto":
                await RefreshAsync(_orderRoles, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "OrderStatusDto":
                await RefreshAsync(_orderStatuses, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "OrderTermDto":
                await RefreshAsync(_orderTerms, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "OrderTypeDto":
                await RefreshAsync(_orderTypes, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "PaymentMethodDto":
                await RefreshAsync(_paymentMethods, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "PersonPrefixDto":
                await RefreshAsync(_personPrefixes, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "PersonSuffixDto":
                await RefreshAsync(_personSuffixes, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            // ProductDto is handled only here. The selector falls back from Description to SKU: an
            // item with a null Description yields its SKU, while an item with an empty but
            // non-null Description yields the empty string, because ?? only replaces null.
            case "ProductDto":
                await RefreshAsync(_products, resourceKey, i => i.Description ?? i.SKU, scope, ct, forceRevalidate: true);
                break;
            case "ProductStatusDto":
                await RefreshAsync(_productStatuses, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "ProductTypeDto":
                await RefreshAsync(_productTypes, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "ProductCategoryDto":
                await RefreshAsync(_productCategories, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "ProductTagDto":
                await RefreshAsync(_productTags, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "PromotionDto":
                await RefreshAsync(_promotions, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "SubdivisionDto":
                await RefreshAsync(_subdivisions, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            // ClientSettingDto is the only case that selects Value rather than Name. The string
            // RefreshAsync receives for each setting is the setting's value.
            case "ClientSettingDto":
                await RefreshAsync(_settings, resourceKey, i => i.Value, scope, ct, forceRevalidate: true);
                break;
            case "TaxCodeDto":
                await RefreshAsync(_taxCodes, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "BreedDto":
                await RefreshAsync(_breeds, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "GenderDto":
                await RefreshAsync(_genders, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "SpecieDto":
                await RefreshAsync(_species, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "RenewMethodDto":
                await RefreshAsync(_renewMethods, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "DeliveryMethodDto":
                await RefreshAsync(_deliveryMethods, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            case "SendMethodDto":
                await RefreshAsync(_sendMethods, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            // ProductBatteryDto selects Symbol. Its companion ProductBatteryPlanDto, in the next
            // case, still selects Name.
            case "ProductBatteryDto":
                await RefreshAsync(_productBatteries, resourceKey, i => i.Symbol, scope, ct, forceRevalidate: true);
                break;
            case "ProductBatteryPlanDto":
                await RefreshAsync(_productBatteryPlans, resourceKey, i => i.Name, scope, ct, forceRevalidate: true);
                break;
            // An unmatched key, including null, lands here. The method logs the key and returns
            // normally, so the caller cannot tell an unknown key from a successful refresh. No
            // cache field is touched in this branch.
            default:
                _logger.LogWarning("RefreshResourceAsync called with unknown resource key '{ResourceKey}' — likely server/client registry drift.", resourceKey);
                break;
        }
    }

    /// <summary>
    /// Capability gate. Returns <c>true</c> when the resource either has no
    /// <see cref="ICacheResource.Capability"/> declared or when the tenant's loaded
    /// capability set carries that capability. An unknown key (no descriptor
    /// registered) returns <c>true</c>.
    /// </summary>
    private bool IsResourceEnabled(string resourceKey)
    {
        // The ternary applies to the whole && expression. The capability is checked only when the
        // key is found in CacheCatalog.Resources and its Capability is non-null; the `is { }
        // required` pattern binds required only in that case, so HasCapability never receives
        // null. For example, a registered key whose capability the tenant lacks returns false, a
        // registered key with no capability returns true, and an unregistered key returns true.
        return CacheCatalog.Resources.TryGetValue(resourceKey, out ICacheResource? r)
            && r.Capability is { } required
            ? _capabilities.HasCapability(required)
            : true;
    }
}
