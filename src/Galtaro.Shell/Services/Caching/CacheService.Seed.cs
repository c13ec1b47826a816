/*
 * Seeds one cached reference list, either from this device's storage or freshly from the server,
 * scoped to the current tenant and user. The row type's name serves as the resource key, and a
 * per-type selector supplies each row's display text. SeedOneAsync only picks the path and returns
 * its task; RefreshAsync or LoadFromStorageAsync does the work.
 */
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Shell.Services.Caching;

/// <summary>
/// SeedOneAsync, which SeedAsync calls for each list: one list, from this device's store, or
/// refreshed from the server when <c>fetchFresh</c> is set. The display name of each list's rows
/// is the one SeedReferencesAsync uses.
/// </summary>
public sealed partial class CacheService
{
    /// <summary>
    /// Held as Delegate so one dictionary can carry selectors for different row types. Each entry
    /// must be a Func of its own key type, because SeedOneAsync casts it back by that type. Most
    /// entries use Name; ClientSettingDto uses Value, ProductBatteryDto uses Symbol, and ProductDto
    /// falls back to SKU when Description is null.
    /// </summary>
    private static readonly Dictionary<Type, Delegate> SeedNameSelectors = new()
    {
        [typeof(OrderTypeDto)] = (Func<OrderTypeDto, string>)(i => i.Name),
        [typeof(PaymentMethodDto)] = (Func<PaymentMethodDto, string>)(i => i.Name),
        [typeof(PersonPrefixDto)] = (Func<PersonPrefixDto, string>)(i => i.Name),
        [typeof(PersonSuffixDto)] = (Func<PersonSuffixDto, string>)(i => i.Name),
        [typeof(ProductStatusDto)] = (Func<ProductStatusDto, string>)(i => i.Name),
        [typeof(ProductTypeDto)] = (Func<ProductTypeDto, string>)(i => i.Name),
        [typeof(ProductCategoryDto)] = (Func<ProductCategoryDto, string>)(i => i.Name),
        [typeof(ProductTagDto)] = (Func<ProductTagDto, string>)(i => i.Name),
        [typeof(SubdivisionDto)] = (Func<SubdivisionDto, string>)(i => i.Name),
        [typeof(ClientSettingDto)] = (Func<ClientSettingDto, string>)(i => i.Value),
        [typeof(TaxCodeDto)] = (Func<TaxCodeDto, string>)(i => i.Name),
        [typeof(BreedDto)] = (Func<BreedDto, string>)(i => i.Name),
        [typeof(GenderDto)] = (Func<GenderDto, string>)(i => i.Name),
        [typeof(SpecieDto)] = (Func<SpecieDto, string>)(i => i.Name),
        [typeof(RenewMethodDto)] = (Func<RenewMethodDto, string>)(i => i.Name),
        [typeof(DeliveryMethodDto)] = (Func<DeliveryMethodDto, string>)(i => i.Name),
        [typeof(SendMethodDto)] = (Func<SendMethodDto, string>)(i => i.Name),
        [typeof(ProductBatteryDto)] = (Func<ProductBatteryDto, string>)(i => i.Symbol),
        [typeof(ProductBatteryPlanDto)] = (Func<ProductBatteryPlanDto, string>)(i => i.Name),
        [typeof(PromotionDto)] = (Func<PromotionDto, string>)(i => i.Name),
        [typeof(ProductDto)] = (Func<ProductDto, string>)(i => i.Description ?? i.SKU),
    };

    private Task SeedOneAsync<TDto>(IState<IReadOnlyList<TDto>> target, bool fetchFresh, CancellationToken ct)
        where TDto : class, IHasIntId
    {
        // Built on each call from the client's current tenant key and user name, so every seed
        // uses whichever tenant and user are current at that moment.
        var scope = new ScopeContext(_client.GaltaroTenant.TenantKey, _client.UserName);
        var resourceKey = typeof(TDto).Name;
        // A TDto with no entry above makes the indexer throw KeyNotFoundException before any load
        // starts, so each new cached list type needs a selector added to the dictionary.
        var nameSelector = (Func<TDto, string>)SeedNameSelectors[typeof(TDto)];
        return fetchFresh
            ? RefreshAsync(target, resourceKey, nameSelector, scope, ct)
            : LoadFromStorageAsync(target, resourceKey, nameSelector, scope, ct);
    }
}
