/*
 * Keeps in-memory lists of reference data, such as order types, tax codes, breeds and product
 * categories, each in its own reactive state that starts empty when the service is built.
 * Consumers read the lists through feeds that pass each state's value through unchanged, so they
 * see updates but cannot write to the state. Two one-slot semaphores and a volatile seeded flag
 * hold the coordination state for filling the lists, and IsSeeded exposes that flag. The service
 * is marked session scoped and receives its storage, API client, lookup, capability and logging
 * dependencies through the constructor.
 */
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.LocalStorage;
using Galtaro.Shell.Services.Session;
using ProductDto = Galtaro.Data.Dto.Products.ProductDto;

namespace Galtaro.Shell.Services.Caching;

public sealed partial class CacheService : ICacheService, ISessionScoped
{
    private readonly ICacheStorageService _storage;
    private readonly IGaltaroClient _client;
    private readonly ICacheLookup _lookup;
    private readonly ICapabilityService _capabilities;
    private readonly ILogger<CacheService> _logger;

    /// <summary>
    /// Created with an initial and maximum count of one, so it works as a mutex that can be
    /// awaited: a second waiter is held until the holder releases, and releasing more times than
    /// acquired throws SemaphoreFullException instead of admitting two holders.
    /// </summary>
    private readonly SemaphoreSlim _seedLock = new(1, 1);
    /// <summary>
    /// A separate one-slot gate from the seed lock, so holding one does not block code waiting on
    /// the other; if code ever holds both, taking them in one fixed order keeps two callers from
    /// each waiting on the other forever.
    /// </summary>
    private readonly SemaphoreSlim _fetchLock = new(1, 1);
    /// <summary>
    /// Marked volatile so a read on one thread sees the latest write made on another rather than a
    /// stale cached value; it starts false.
    /// </summary>
    private volatile bool _isSeeded;

    /// <summary>
    /// Each list lives in an IState so a new value is pushed to every subscriber; the element type
    /// is IReadOnlyList, so readers get the list without methods to add or remove items.
    /// </summary>
    private readonly IState<IReadOnlyList<AccountingClassDto>> _accountingClasses;
    private readonly IState<IReadOnlyList<AddressTypeDto>> _addressTypes;
    /// <summary>
    /// Types from namespaces not imported above are written with their full namespace.
    /// </summary>
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Companies.CompanyDto>> _companies;
    private readonly IState<IReadOnlyList<ContactTypeDto>> _contactTypes;
    private readonly IState<IReadOnlyList<EntityGroupDto>> _entityGroups;
    private readonly IState<IReadOnlyList<EntityTagDto>> _entityTags;
    private readonly IState<IReadOnlyList<EntityTypeDto>> _entityTypes;
    private readonly IState<IReadOnlyList<EventPlanDto>> _eventPlans;
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Events.EventStatusDto>> _eventStatuses;
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Events.EventTypeDto>> _eventTypes;
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Products.InventoryLocationDto>> _inventoryLocations;
    private readonly IState<IReadOnlyList<OrderCategoryDto>> _orderCategories;
    private readonly IState<IReadOnlyList<OrderRoleDto>> _orderRoles;
    private readonly IState<IReadOnlyList<OrderStatusDto>> _orderStatuses;
    private readonly IState<IReadOnlyList<OrderTermDto>> _orderTerms;
    private readonly IState<IReadOnlyList<OrderTypeDto>> _orderTypes;
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Payments.PaymentMethodDto>> _paymentMethods;
    private readonly IState<IReadOnlyList<PersonPrefixDto>> _personPrefixes;
    private readonly IState<IReadOnlyList<PersonSuffixDto>> _personSuffixes;
    private readonly IState<IReadOnlyList<ProductDto>> _products;
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Products.ProductStatusDto>> _productStatuses;
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Products.ProductTypeDto>> _productTypes;
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Products.ProductCategoryDto>> _productCategories;
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Products.ProductTagDto>> _productTags;
    private readonly IState<IReadOnlyList<PromotionDto>> _promotions;
    private readonly IState<IReadOnlyList<SubdivisionDto>> _subdivisions;
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Settings.ClientSettingDto>> _settings;
    private readonly IState<IReadOnlyList<Galtaro.Data.Dto.Taxes.TaxCodeDto>> _taxCodes;
    private readonly IState<IReadOnlyList<BreedDto>> _breeds;
    private readonly IState<IReadOnlyList<GenderDto>> _genders;
    private readonly IState<IReadOnlyList<SpecieDto>> _species;
    private readonly IState<IReadOnlyList<RenewMethodDto>> _renewMethods;
    private readonly IState<IReadOnlyList<DeliveryMethodDto>> _deliveryMethods;
    private readonly IState<IReadOnlyList<SendMethodDto>> _sendMethods;
    private readonly IState<IReadOnlyList<ProductBatteryDto>> _productBatteries;
    private readonly IState<IReadOnlyList<ProductBatteryPlanDto>> _productBatteryPlans;

    /// <summary>
    /// Only stores dependencies and creates empty states; nothing is fetched or read from storage
    /// here, so constructing the service is cheap and every list stays without a value until
    /// something sets it.
    /// </summary>
    public CacheService(
        ICacheStorageService storage,
        IGaltaroClient client,
        ICacheLookup lookup,
        ICapabilityService capabilities,
        ILogger<CacheService> logger)
    {
        _storage = storage;
        _client = client;
        _lookup = lookup;
        _capabilities = capabilities;
        _logger = logger;

        // State.Empty(this) creates a state that holds no value yet, with this instance as its
        // owner. Until a value is set, subscribers see no data rather than an empty list, which
        // keeps "not loaded" distinct from "loaded with zero items".
        _accountingClasses = State<IReadOnlyList<AccountingClassDto>>.Empty(this);
        _addressTypes = State<IReadOnlyList<AddressTypeDto>>.Empty(this);
        _companies = State<IReadOnlyList<Galtaro.Data.Dto.Companies.CompanyDto>>.Empty(this);
        _contactTypes = State<IReadOnlyList<ContactTypeDto>>.Empty(this);
        _entityGroups = State<IReadOnlyList<EntityGroupDto>>.Empty(this);
        _entityTags = State<IReadOnlyList<EntityTagDto>>.Empty(this);
        _entityTypes = State<IReadOnlyList<EntityTypeDto>>.Empty(this);
        _eventPlans = State<IReadOnlyList<EventPlanDto>>.Empty(this);
        _eventStatuses = State<IReadOnlyList<Galtaro.Data.Dto.Events.EventStatusDto>>.Empty(this);
        _eventTypes = State<IReadOnlyList<Galtaro.Data.Dto.Events.EventTypeDto>>.Empty(this);
        _inventoryLocations = State<IReadOnlyList<Galtaro.Data.Dto.Products.InventoryLocationDto>>.Empty(this);
        _orderCategories = State<IReadOnlyList<OrderCategoryDto>>.Empty(this);
        _orderRoles = State<IReadOnlyList<OrderRoleDto>>.Empty(this);
        _orderStatuses = State<IReadOnlyList<OrderStatusDto>>.Empty(this);
        _orderTerms = State<IReadOnlyList<OrderTermDto>>.Empty(this);
        _orderTypes = State<IReadOnlyList<OrderTypeDto>>.Empty(this);
        _paymentMethods = State<IReadOnlyList<Galtaro.Data.Dto.Payments.PaymentMethodDto>>.Empty(this);
        _personPrefixes = State<IReadOnlyList<PersonPrefixDto>>.Empty(this);
        _personSuffixes = State<IReadOnlyList<PersonSuffixDto>>.Empty(this);
        _products = State<IReadOnlyList<ProductDto>>.Empty(this);
        _productStatuses = State<IReadOnlyList<Galtaro.Data.Dto.Products.ProductStatusDto>>.Empty(this);
        _productTypes = State<IReadOnlyList<Galtaro.Data.Dto.Products.ProductTypeDto>>.Empty(this);
        _productCategories = State<IReadOnlyList<Galtaro.Data.Dto.Products.ProductCategoryDto>>.Empty(this);
        _productTags = State<IReadOnlyList<Galtaro.Data.Dto.Products.ProductTagDto>>.Empty(this);
        _promotions = State<IReadOnlyList<PromotionDto>>.Empty(this);
        _subdivisions = State<IReadOnlyList<SubdivisionDto>>.Empty(this);
        _settings = State<IReadOnlyList<Galtaro.Data.Dto.Settings.ClientSettingDto>>.Empty(this);
        _taxCodes = State<IReadOnlyList<Galtaro.Data.Dto.Taxes.TaxCodeDto>>.Empty(this);
        _breeds = State<IReadOnlyList<BreedDto>>.Empty(this);
        _genders = State<IReadOnlyList<GenderDto>>.Empty(this);
        _species = State<IReadOnlyList<SpecieDto>>.Empty(this);
        _renewMethods = State<IReadOnlyList<RenewMethodDto>>.Empty(this);
        _deliveryMethods = State<IReadOnlyList<DeliveryMethodDto>>.Empty(this);
        _sendMethods = State<IReadOnlyList<SendMethodDto>>.Empty(this);
        _productBatteries = State<IReadOnlyList<ProductBatteryDto>>.Empty(this);
        _productBatteryPlans = State<IReadOnlyList<ProductBatteryPlanDto>>.Empty(this);
    }

    /// <summary>
    /// Select(x =&gt; x) exposes the state as a plain IFeed, so callers receive updates but get no
    /// Set or Update methods; the identity projection leaves each list as it is.
    /// </summary>
    public IFeed<IReadOnlyList<AccountingClassDto>> AccountingClasses => _accountingClasses.Select(x => x);
    public IFeed<IReadOnlyList<AddressTypeDto>> AddressTypes => _addressTypes.Select(x => x);
    public IFeed<IReadOnlyList<Galtaro.Data.Dto.Companies.CompanyDto>> Companies => _companies.Select(x => x);
    public IFeed<IReadOnlyList<ContactTypeDto>> ContactTypes => _contactTypes.Select(x => x);
    public IFeed<IReadOnlyList<EntityGroupDto>> EntityGroups => _entityGroups.Select(x => x);
    public IFeed<IReadOnlyList<EntityTagDto>> EntityTags => _entityTags.Select(x => x);
    public IFeed<IReadOnlyList<EntityTypeDto>> EntityTypes => _entityTypes.Select(x => x);
    public IFeed<IReadOnlyList<EventPlanDto>> EventPlans => _eventPlans.Select(x => x);
    public IFeed<IReadOnlyList<Galtaro.Data.Dto.Events.EventStatusDto>> EventStatuses => _eventStatuses.Select(x => x);
    public IFeed<IReadOnlyList<Galtaro.Data.Dto.Events.EventTypeDto>> EventTypes => _eventTypes.Select(x => x);
    public IFeed<IReadOnlyList<Galtaro.Data.Dto.Products.InventoryLocationDto>> InventoryLocations => _inventoryLocations.Select(x => x);
    public IFeed<IReadOnlyList<OrderCategoryDto>> OrderCategories => _orderCategories.Select(x => x);
    public IFeed<IReadOnlyList<OrderRoleDto>> OrderRoles => _orderRoles.Select(x => x);
    public IFeed<IReadOnlyList<OrderStatusDto>> OrderStatuses => _orderStatuses.Select(x => x);
    public IFeed<IReadOnlyList<OrderTermDto>> OrderTerms => _orderTerms.Select(x => x);

    /// <summary>
    /// Reads the flag without taking either semaphore, so the answer is a snapshot that can change
    /// right after the caller reads it.
    /// </summary>
    public bool IsSeeded => _isSeeded;
}
