/*
 * Declares the session's lookup lists as one read-only feed per list, together with the calls that
 * fill and renew them. Seeding comes as two overloads, one with a fetchFresh flag, plus
 * SeedReferencesAsync, which takes the flag and a token with no default value. IsSeeded reports
 * the seeded state. ResetAsync and RefreshAllAsync act on all lists, and RefreshResourceAsync acts
 * on one list named by a string key. Each list is exposed as IReadOnlyList, so consumers get no
 * add or remove through it.
 */
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.PetContainment;
using ProductDto = Galtaro.Data.Dto.Products.ProductDto;

namespace Galtaro.Shell.Services.Caching;

/// <summary>The session's cached lookup lists (seeded from the server's meta area).</summary>
public interface ICacheService
{
    IFeed<IReadOnlyList<AccountingClassDto>> AccountingClasses { get; }
    IFeed<IReadOnlyList<AddressTypeDto>> AddressTypes { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Companies.CompanyDto>> Companies { get; }
    IFeed<IReadOnlyList<ContactTypeDto>> ContactTypes { get; }
    IFeed<IReadOnlyList<EntityGroupDto>> EntityGroups { get; }
    IFeed<IReadOnlyList<EntityTagDto>> EntityTags { get; }
    IFeed<IReadOnlyList<EntityTypeDto>> EntityTypes { get; }
    IFeed<IReadOnlyList<EventPlanDto>> EventPlans { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Events.EventStatusDto>> EventStatuses { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Events.EventTypeDto>> EventTypes { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Products.InventoryLocationDto>> InventoryLocations { get; }
    IFeed<IReadOnlyList<OrderCategoryDto>> OrderCategories { get; }
    IFeed<IReadOnlyList<OrderRoleDto>> OrderRoles { get; }
    IFeed<IReadOnlyList<OrderStatusDto>> OrderStatuses { get; }
    IFeed<IReadOnlyList<OrderTermDto>> OrderTerms { get; }
    IFeed<IReadOnlyList<OrderTypeDto>> OrderTypes { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Payments.PaymentMethodDto>> PaymentMethods { get; }
    IFeed<IReadOnlyList<PersonPrefixDto>> PersonPrefixes { get; }
    IFeed<IReadOnlyList<PersonSuffixDto>> PersonSuffixes { get; }
    /// <summary>
    /// ProductDto here is the alias declared in the using block for
    /// Galtaro.Data.Dto.Products.ProductDto, not a type from the other imported namespaces.
    /// </summary>
    IFeed<IReadOnlyList<ProductDto>> Products { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Products.ProductStatusDto>> ProductStatuses { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Products.ProductTypeDto>> ProductTypes { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Products.ProductCategoryDto>> ProductCategories { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Products.ProductTagDto>> ProductTags { get; }
    IFeed<IReadOnlyList<PromotionDto>> Promotions { get; }
    IFeed<IReadOnlyList<SubdivisionDto>> Subdivisions { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Settings.ClientSettingDto>> Settings { get; }
    IFeed<IReadOnlyList<Galtaro.Data.Dto.Taxes.TaxCodeDto>> TaxCodes { get; }
    IFeed<IReadOnlyList<BreedDto>> Breeds { get; }
    IFeed<IReadOnlyList<GenderDto>> Genders { get; }
    IFeed<IReadOnlyList<SpecieDto>> Species { get; }
    IFeed<IReadOnlyList<RenewMethodDto>> RenewMethods { get; }
    IFeed<IReadOnlyList<DeliveryMethodDto>> DeliveryMethods { get; }
    IFeed<IReadOnlyList<SendMethodDto>> SendMethods { get; }
    IFeed<IReadOnlyList<ProductBatteryDto>> ProductBatteries { get; }
    IFeed<IReadOnlyList<ProductBatteryPlanDto>> ProductBatteryPlans { get; }

    bool IsSeeded { get; }

    ValueTask SeedAsync(CancellationToken ct = default);

    /// <summary>
    /// Unlike the parameterless overload, this one makes the caller choose fetchFresh explicitly;
    /// both accept an optional token.
    /// </summary>
    ValueTask SeedAsync(bool fetchFresh, CancellationToken ct = default);

    Task SeedReferencesAsync(bool fetchFresh, CancellationToken ct);

    /// <summary>
    /// clearLocalStorage defaults to false, so a caller must pass true to ask for the stored device
    /// copy to be dropped as well.
    /// </summary>
    ValueTask ResetAsync(bool clearLocalStorage = false, CancellationToken ct = default);

    ValueTask RefreshAllAsync(CancellationToken ct = default);

    /// <summary>
    /// resourceKey is a plain string, the same kind of key that ICacheResource.ResourceKey and
    /// ICacheLookup use to name a list.
    /// </summary>
    ValueTask RefreshResourceAsync(string resourceKey, CancellationToken ct = default);
}
