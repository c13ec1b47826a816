/*
 * Empties each cached reference collection listed below, clears the lookup helper's maps and can
 * also wipe local storage. The whole reset runs while holding _seedLock, so other code that holds
 * that lock never sees a partly reset cache. ResetSessionAsync is the session-scoped entry point,
 * and it always keeps local storage.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Caching;

public sealed partial class CacheService : ICacheService, ISessionScoped
{
    /// <summary>
    /// Resets all cached data back to empty states and tells the lookup helper to clear its maps.
    /// Optionally clears local storage as well.
    /// </summary>
    public async ValueTask ResetAsync(bool clearLocalStorage = false, CancellationToken ct = default)
    {
        // If ct is cancelled while waiting, this throws before the try block, so no Release runs
        // for a lock that was never taken.
        await _seedLock.WaitAsync(ct);
        try
        {
            // The flag is cleared before anything is emptied, so it never reports seeded data
            // while collections are being reset. If cancellation stops the sequence partway, the
            // flag is already false and the finally block still releases the lock.
            _isSeeded = false;

            // Each update ignores the current value through the discard parameter and always
            // stores an empty array. The updates are awaited one at a time in this order. A
            // cancellation between them leaves the later collections holding their old data.
            await _accountingClasses.UpdateAsync(_ => Array.Empty<AccountingClassDto>(), ct);
            await _addressTypes.UpdateAsync(_ => Array.Empty<AddressTypeDto>(), ct);
            await _companies.UpdateAsync(_ => Array.Empty<CompanyDto>(), ct);
            await _contactTypes.UpdateAsync(_ => Array.Empty<ContactTypeDto>(), ct);
            await _entityGroups.UpdateAsync(_ => Array.Empty<EntityGroupDto>(), ct);
            await _entityTags.UpdateAsync(_ => Array.Empty<EntityTagDto>(), ct);
            await _entityTypes.UpdateAsync(_ => Array.Empty<EntityTypeDto>(), ct);
            await _eventPlans.UpdateAsync(_ => Array.Empty<EventPlanDto>(), ct);
            await _eventStatuses.UpdateAsync(_ => Array.Empty<EventStatusDto>(), ct);
            await _eventTypes.UpdateAsync(_ => Array.Empty<EventTypeDto>(), ct);
            await _inventoryLocations.UpdateAsync(_ => Array.Empty<InventoryLocationDto>(), ct);
            await _orderCategories.UpdateAsync(_ => Array.Empty<OrderCategoryDto>(), ct);
            await _orderRoles.UpdateAsync(_ => Array.Empty<OrderRoleDto>(), ct);
            await _orderStatuses.UpdateAsync(_ => Array.Empty<OrderStatusDto>(), ct);
            await _orderTerms.UpdateAsync(_ => Array.Empty<OrderTermDto>(), ct);
            await _orderTypes.UpdateAsync(_ => Array.Empty<OrderTypeDto>(), ct);
            await _paymentMethods.UpdateAsync(_ => Array.Empty<PaymentMethodDto>(), ct);
            await _personPrefixes.UpdateAsync(_ => Array.Empty<PersonPrefixDto>(), ct);
            await _personSuffixes.UpdateAsync(_ => Array.Empty<PersonSuffixDto>(), ct);
            await _products.UpdateAsync(_ => Array.Empty<ProductDto>(), ct);
            await _productStatuses.UpdateAsync(_ => Array.Empty<ProductStatusDto>(), ct);
            await _productTypes.UpdateAsync(_ => Array.Empty<ProductTypeDto>(), ct);
            await _productCategories.UpdateAsync(_ => Array.Empty<ProductCategoryDto>(), ct);
            await _productTags.UpdateAsync(_ => Array.Empty<ProductTagDto>(), ct);
            await _promotions.UpdateAsync(_ => Array.Empty<PromotionDto>(), ct);
            await _subdivisions.UpdateAsync(_ => Array.Empty<SubdivisionDto>(), ct);
            await _settings.UpdateAsync(_ => Array.Empty<ClientSettingDto>(), ct);
            await _taxCodes.UpdateAsync(_ => Array.Empty<TaxCodeDto>(), ct);
            await _breeds.UpdateAsync(_ => Array.Empty<BreedDto>(), ct);
            await _genders.UpdateAsync(_ => Array.Empty<GenderDto>(), ct);
            await _species.UpdateAsync(_ => Array.Empty<SpecieDto>(), ct);
            await _renewMethods.UpdateAsync(_ => Array.Empty<RenewMethodDto>(), ct);
            await _deliveryMethods.UpdateAsync(_ => Array.Empty<DeliveryMethodDto>(), ct);
            await _sendMethods.UpdateAsync(_ => Array.Empty<SendMethodDto>(), ct);
            await _productBatteries.UpdateAsync(_ => Array.Empty<ProductBatteryDto>(), ct);
            await _productBatteryPlans.UpdateAsync(_ => Array.Empty<ProductBatteryPlanDto>(), ct);

            // The lookup maps are cleared only after every collection above has been emptied.
            _lookup.ClearAll();

            // Local storage is touched only when the caller asks for it. With the default of
            // false, persisted caches survive the reset.
            if (clearLocalStorage)
            {
                _storage.ClearAllCaches();
            }
        }
        finally { _seedLock.Release(); }
    }

    /// <summary>
    /// This passes clearLocalStorage false, so a session reset empties the in-memory state but
    /// leaves local storage intact.
    /// </summary>
    public ValueTask ResetSessionAsync(CancellationToken ct = default)
        => ResetAsync(clearLocalStorage: false, ct);
}
