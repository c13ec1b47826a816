/*
 * Maps each meta lookup DTO type to the route segment that names its table, and RequireSegment
 * reads that map so a caller can build a route from a type argument alone. The map is filled once,
 * when the class is first used, and is never changed afterwards.
 */
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Meta;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Api.Client.Areas.Meta;

// Map of meta DTO types to their route segments.
internal static class MetaAreaHelpersGenerated
{
  /// <summary>
  /// Keys are matched by exact type. The indexer-style initializer means a repeated key would
  /// silently keep the last value rather than throw. Segments are lowercase and hyphenated, and
  /// most are plural.
  /// </summary>
  internal static readonly IReadOnlyDictionary<Type, string> Segments = new Dictionary<Type, string>
  {
    [typeof(AccountingClassDto)] = "accounting-classes",
    [typeof(AddressTypeDto)] = "address-types",
    [typeof(BreedDto)] = "breeds",
    [typeof(ClientSettingDto)] = "settings",
    [typeof(CompanyDto)] = "companies",
    [typeof(ContactTypeDto)] = "contact-types",
    [typeof(DeliveryMethodDto)] = "delivery-methods",
    [typeof(EntityGroupDto)] = "entity-groups",
    [typeof(EntityTagDto)] = "entity-tags",
    [typeof(EntityTypeDto)] = "entity-types",
    [typeof(EventPlanDto)] = "event-plans",
    [typeof(EventStatusDto)] = "event-statuses",
    [typeof(EventTypeDto)] = "event-types",
    [typeof(GenderDto)] = "genders",
    [typeof(InventoryLocationDto)] = "inventory-locations",
    [typeof(OrderCategoryDto)] = "order-categories",
    [typeof(OrderFulfillmentStatusDto)] = "order-fulfillment-statuses",
    [typeof(OrderRoleDto)] = "order-roles",
    [typeof(OrderStatusDto)] = "order-statuses",
    [typeof(OrderTermDto)] = "order-terms",
    [typeof(OrderTypeDto)] = "order-types",
    [typeof(PaymentMethodDto)] = "payment-methods",
    [typeof(PersonPrefixDto)] = "person-prefixes",
    [typeof(PersonSuffixDto)] = "person-suffixes",
    [typeof(ProductBatteryDto)] = "product-batteries",
    [typeof(ProductBatteryPlanDto)] = "product-battery-plans",
    [typeof(ProductCatalogDto)] = "product-catalog",
    [typeof(ProductCategoryDto)] = "product-categories",
    [typeof(ProductStatusDto)] = "product-statuses",
    [typeof(ProductTagDto)] = "product-tags",
    [typeof(ProductTypeDto)] = "product-types",
    [typeof(PromotionDto)] = "promotions",
    [typeof(RenewMethodDto)] = "renew-methods",
    [typeof(SendMethodDto)] = "send-methods",
    [typeof(SpecieDto)] = "species",
    [typeof(SubdivisionDto)] = "subdivisions",
    [typeof(TaxCodeDto)] = "tax-codes",
    [typeof(VendorDto)] = "vendors"
  };

  /// <summary>
  /// Only the exact type registered is found. RequireSegment&lt;BreedDto&gt;() returns "breeds",
  /// but a derived type or a wrapper such as List&lt;BreedDto&gt; misses and throws
  /// NotSupportedException naming the type.
  /// </summary>
  internal static string RequireSegment<TDto>()
      => Segments.TryGetValue(typeof(TDto), out var segment)
          ? segment
          : throw new NotSupportedException($"No meta segment registered for {typeof(TDto).Name}.");
}
