/*
 * Declares the cacheable reference-data DTOs and the settings for each. A CacheEntry ties a DTO
 * type to a string key, a lowercase hyphenated segment name, a scope and a default lifetime.
 * CacheRegistry exposes every entry as one read-only list, built when the class is first touched.
 * The file holds only this data and has no lookup, eviction or expiry logic.
 */
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Settings;

namespace Galtaro.Data.Dto.Meta;

/// <summary>
/// An immutable value type, so two entries with the same five values compare equal. DefaultTtl is a
/// length of time rather than a fixed expiry moment; TimeSpan.FromDays(30), for example, equals 30
/// × 24 = 720 hours.
/// </summary>
public readonly record struct CacheEntry(
    Type DtoType,
    string ResourceKey,
    string Segment,
    CacheScope Scope,
    TimeSpan DefaultTtl);

/// <summary>
/// Static, with no state apart from Entries, so it needs no instance and no setup call before use.
/// </summary>
public static class CacheRegistry
{
    /// <summary>
    /// Getter-only and assigned once by its initializer, so the list reference cannot be replaced,
    /// and the read-only interface offers no add or remove. Each ResourceKey is the DTO's type name
    /// without its namespace, even where the type is written with an Events, Payments or Taxes
    /// prefix. The rows run alphabetically by that key. Every entry uses Tenant scope and 30 days
    /// except ClientSettingDto (TenantUser, 7 days) and CompanyDto (TenantUser, 30 days). Nothing
    /// here forces types, keys and segments to be distinct, though in this list each one is.
    /// </summary>
    public static IReadOnlyList<CacheEntry> Entries { get; } =
        [
            new(typeof(AccountingClassDto), "AccountingClassDto", "accounting-classes", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(AddressTypeDto), "AddressTypeDto", "address-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(BreedDto), "BreedDto", "breeds", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(ClientSettingDto), "ClientSettingDto", "settings", CacheScope.TenantUser, TimeSpan.FromDays(7)),
            new(typeof(CompanyDto), "CompanyDto", "companies", CacheScope.TenantUser, TimeSpan.FromDays(30)),
            new(typeof(ContactTypeDto), "ContactTypeDto", "contact-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(DeliveryMethodDto), "DeliveryMethodDto", "delivery-methods", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(EntityGroupDto), "EntityGroupDto", "entity-groups", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(EntityTagDto), "EntityTagDto", "entity-tags", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(EntityTypeDto), "EntityTypeDto", "entity-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(EventPlanDto), "EventPlanDto", "event-plans", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(Events.EventStatusDto), "EventStatusDto", "event-statuses", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(Events.EventTypeDto), "EventTypeDto", "event-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(GenderDto), "GenderDto", "genders", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(InventoryLocationDto), "InventoryLocationDto", "inventory-locations", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(OrderCategoryDto), "OrderCategoryDto", "order-categories", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(OrderFulfillmentStatusDto), "OrderFulfillmentStatusDto", "order-fulfillment-statuses", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(OrderRoleDto), "OrderRoleDto", "order-roles", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(OrderStatusDto), "OrderStatusDto", "order-statuses", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(OrderTermDto), "OrderTermDto", "order-terms", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(OrderTypeDto), "OrderTypeDto", "order-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(Payments.PaymentMethodDto), "PaymentMethodDto", "payment-methods", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(PersonPrefixDto), "PersonPrefixDto", "person-prefixes", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(PersonSuffixDto), "PersonSuffixDto", "person-suffixes", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(ProductBatteryDto), "ProductBatteryDto", "product-batteries", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(ProductBatteryPlanDto), "ProductBatteryPlanDto", "product-battery-plans", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(ProductCatalogDto), "ProductCatalogDto", "product-catalog", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(ProductCategoryDto), "ProductCategoryDto", "product-categories", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(ProductDto), "ProductDto", "products", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(ProductStatusDto), "ProductStatusDto", "product-statuses", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(ProductTagDto), "ProductTagDto", "product-tags", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(ProductTypeDto), "ProductTypeDto", "product-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(PromotionDto), "PromotionDto", "promotions", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(RenewMethodDto), "RenewMethodDto", "renew-methods", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(SendMethodDto), "SendMethodDto", "send-methods", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(SpecieDto), "SpecieDto", "species", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(SubdivisionDto), "SubdivisionDto", "subdivisions", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(Taxes.TaxCodeDto), "TaxCodeDto", "tax-codes", CacheScope.Tenant, TimeSpan.FromDays(30)),
            new(typeof(VendorDto), "VendorDto", "vendors", CacheScope.Tenant, TimeSpan.FromDays(30)),
        ];
}
