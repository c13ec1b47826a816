/*
 * Exposes cached lookup lists (order types, payment methods, product data, pet data, taxes,
 * settings and so on) as reactive feeds, and fills them on demand. Each public property wraps a
 * backing source declared elsewhere in this partial class, so readers subscribe to feeds while
 * seeding writes to the sources behind them. Seeding starts one SeedOneAsync call per source and
 * waits for all of them together.
 */
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Caching;

public sealed partial class CacheService : ICacheService, ISessionScoped
{
    /// <summary>
    /// The identity Select hands callers only an IFeed view of the backing source, so the source
    /// itself never leaves the class.
    /// </summary>
    public IFeed<IReadOnlyList<OrderTypeDto>> OrderTypes => _orderTypes.Select(x => x);
    public IFeed<IReadOnlyList<PaymentMethodDto>> PaymentMethods => _paymentMethods.Select(x => x);
    public IFeed<IReadOnlyList<PersonPrefixDto>> PersonPrefixes => _personPrefixes.Select(x => x);
    public IFeed<IReadOnlyList<PersonSuffixDto>> PersonSuffixes => _personSuffixes.Select(x => x);
    public IFeed<IReadOnlyList<ProductDto>> Products => _products.Select(x => x);
    public IFeed<IReadOnlyList<ProductStatusDto>> ProductStatuses => _productStatuses.Select(x => x);
    public IFeed<IReadOnlyList<ProductTypeDto>> ProductTypes => _productTypes.Select(x => x);
    public IFeed<IReadOnlyList<ProductCategoryDto>> ProductCategories => _productCategories.Select(x => x);
    public IFeed<IReadOnlyList<ProductTagDto>> ProductTags => _productTags.Select(x => x);
    public IFeed<IReadOnlyList<PromotionDto>> Promotions => _promotions.Select(x => x);
    public IFeed<IReadOnlyList<SubdivisionDto>> Subdivisions => _subdivisions.Select(x => x);
    public IFeed<IReadOnlyList<ClientSettingDto>> Settings => _settings.Select(x => x);
    public IFeed<IReadOnlyList<TaxCodeDto>> TaxCodes => _taxCodes.Select(x => x);
    public IFeed<IReadOnlyList<BreedDto>> Breeds => _breeds.Select(x => x);
    public IFeed<IReadOnlyList<GenderDto>> Genders => _genders.Select(x => x);
    public IFeed<IReadOnlyList<SpecieDto>> Species => _species.Select(x => x);
    public IFeed<IReadOnlyList<RenewMethodDto>> RenewMethods => _renewMethods.Select(x => x);
    public IFeed<IReadOnlyList<DeliveryMethodDto>> DeliveryMethods => _deliveryMethods.Select(x => x);
    public IFeed<IReadOnlyList<SendMethodDto>> SendMethods => _sendMethods.Select(x => x);
    public IFeed<IReadOnlyList<ProductBatteryDto>> ProductBatteries => _productBatteries.Select(x => x);
    public IFeed<IReadOnlyList<ProductBatteryPlanDto>> ProductBatteryPlans => _productBatteryPlans.Select(x => x);

    /// <summary>
    /// The parameterless overload always asks for fresh data by passing fetchFresh as true.
    /// </summary>
    public ValueTask SeedAsync(CancellationToken ct = default) => SeedAsync(fetchFresh: true, ct);

    /// <summary>
    /// fetchFresh is passed unchanged to every per-source seed, so one call either refreshes all
    /// lists or none.
    /// </summary>
    public async ValueTask SeedAsync(bool fetchFresh, CancellationToken ct = default)
    {
        // Every one of the 21 sources exposed above is seeded here. All calls start before any is
        // awaited, so their order in this list does not make one wait for another. If any seed
        // faults, the await rethrows only after all have finished. Only the shared token stops the
        // rest early.
        await Task.WhenAll(
            SeedOneAsync(_orderTypes, fetchFresh, ct),
            SeedOneAsync(_paymentMethods, fetchFresh, ct),
            SeedOneAsync(_personPrefixes, fetchFresh, ct),
            SeedOneAsync(_personSuffixes, fetchFresh, ct),
            SeedOneAsync(_productStatuses, fetchFresh, ct),
            SeedOneAsync(_productTypes, fetchFresh, ct),
            SeedOneAsync(_productCategories, fetchFresh, ct),
            SeedOneAsync(_productTags, fetchFresh, ct),
            SeedOneAsync(_subdivisions, fetchFresh, ct),
            SeedOneAsync(_settings, fetchFresh, ct),
            SeedOneAsync(_taxCodes, fetchFresh, ct),
            SeedOneAsync(_breeds, fetchFresh, ct),
            SeedOneAsync(_genders, fetchFresh, ct),
            SeedOneAsync(_species, fetchFresh, ct),
            SeedOneAsync(_renewMethods, fetchFresh, ct),
            SeedOneAsync(_deliveryMethods, fetchFresh, ct),
            SeedOneAsync(_sendMethods, fetchFresh, ct),
            SeedOneAsync(_productBatteries, fetchFresh, ct),
            SeedOneAsync(_productBatteryPlans, fetchFresh, ct),
            SeedOneAsync(_promotions, fetchFresh, ct),
            SeedOneAsync(_products, fetchFresh, ct));
    }
}
