/*
 * Maps DTO type names to cache resource descriptors and builds the three storage keys for a DTO
 * within a scope the caller supplies. For<TDto> finds the descriptor by the type's simple name and
 * turns its scope kind into a prefix. That prefix uses the tenant key and, for per-user resources,
 * also the user name; the descriptor's resource key is then appended. The dictionary is filled
 * once by the static initializer and exposed through a read-only interface. Every entry but the
 * settings one is tenant-scoped with a 30-day lifetime, the settings entry is per tenant user with
 * 7 days, and the pet-containment entries also carry a capability value.
 */
using System.Diagnostics.CodeAnalysis;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Shell.Services.Caching;

/// <summary>
/// Static catalog of all cacheable resources. Provides type-safe access to cache keys.
/// Caller supplies ScopeContext.
/// </summary>
public static class CacheCatalog
{
    /// <summary>
    /// Each dictionary key must equal its DTO's simple type name, because For looks entries up by
    /// typeof(TDto).Name; a key that differs makes For throw for that type. The initializer uses
    /// the indexer, so a repeated key silently replaces the earlier entry instead of throwing.
    /// Types with the same simple name from different namespaces cannot both be registered.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, ICacheResource> Resources =
        new Dictionary<string, ICacheResource>
        {
            ["AccountingClassDto"] = new CacheResource<AccountingClassDto>(
                "AccountingClassDto", "accounting-classes", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["AddressTypeDto"] = new CacheResource<AddressTypeDto>(
                "AddressTypeDto", "address-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["CompanyDto"] = new CacheResource<CompanyDto>(
                "CompanyDto", "companies", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["ContactTypeDto"] = new CacheResource<ContactTypeDto>(
                "ContactTypeDto", "contact-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["EntityGroupDto"] = new CacheResource<EntityGroupDto>(
                "EntityGroupDto", "entity-groups", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["EntityTagDto"] = new CacheResource<EntityTagDto>(
                "EntityTagDto", "entity-tags", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["EntityTypeDto"] = new CacheResource<EntityTypeDto>(
                "EntityTypeDto", "entity-types", CacheScope.Tenant, TimeSpan.FromDays(30)),

            ["EventPlanDto"] = new CacheResource<EventPlanDto>(
                "EventPlanDto", "event-plans", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["EventStatusDto"] = new CacheResource<Galtaro.Data.Dto.Events.EventStatusDto>(
                "EventStatusDto", "event-statuses", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["EventTypeDto"] = new CacheResource<Galtaro.Data.Dto.Events.EventTypeDto>(
                "EventTypeDto", "event-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["PaymentMethodDto"] = new CacheResource<Galtaro.Data.Dto.Payments.PaymentMethodDto>(
                "PaymentMethodDto", "payment-methods", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["ProductDto"] = new CacheResource<ProductDto>(
                "ProductDto", "products", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["PersonPrefixDto"] = new CacheResource<PersonPrefixDto>(
                "PersonPrefixDto", "person-prefixes", CacheScope.Tenant, TimeSpan.FromDays(30)),

            ["PersonSuffixDto"] = new CacheResource<PersonSuffixDto>(
                "PersonSuffixDto", "person-suffixes", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["ProductStatusDto"] = new CacheResource<ProductStatusDto>(
                "ProductStatusDto", "product-statuses", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["ProductTypeDto"] = new CacheResource<ProductTypeDto>(
                "ProductTypeDto", "product-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["ProductCategoryDto"] = new CacheResource<ProductCategoryDto>(
                "ProductCategoryDto", "product-categories", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["ProductTagDto"] = new CacheResource<ProductTagDto>(
                "ProductTagDto", "product-tags", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["PromotionDto"] = new CacheResource<PromotionDto>(
                "PromotionDto", "promotions", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["SubdivisionDto"] = new CacheResource<SubdivisionDto>(
                "SubdivisionDto", "subdivisions", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["ClientSettingDto"] = new CacheResource<ClientSettingDto>(
                "ClientSettingDto", "settings", CacheScope.TenantUser, TimeSpan.FromDays(7)),

            ["InventoryLocationDto"] = new CacheResource<InventoryLocationDto>(
                "InventoryLocationDto", "inventory-locations", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["OrderCategoryDto"] = new CacheResource<OrderCategoryDto>(
                "OrderCategoryDto", "order-categories", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["OrderRoleDto"] = new CacheResource<OrderRoleDto>(
                "OrderRoleDto", "order-roles", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["OrderStatusDto"] = new CacheResource<OrderStatusDto>(
                "OrderStatusDto", "order-statuses", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["OrderTermDto"] = new CacheResource<OrderTermDto>(
                "OrderTermDto", "order-terms", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["OrderTypeDto"] = new CacheResource<OrderTypeDto>(
                "OrderTypeDto", "order-types", CacheScope.Tenant, TimeSpan.FromDays(30)),
            ["TaxCodeDto"] = new CacheResource<TaxCodeDto>(
                "TaxCodeDto", "tax-codes", CacheScope.Tenant, TimeSpan.FromDays(30)),

            // Pet-containment domain, gated by the pet-containment read capability
            ["BreedDto"] = new CacheResource<BreedDto>(
                "BreedDto", "breeds", CacheScope.Tenant, TimeSpan.FromDays(30), Capability: CapabilityEnum.PetContainment),
            ["GenderDto"] = new CacheResource<GenderDto>(
                "GenderDto", "genders", CacheScope.Tenant, TimeSpan.FromDays(30), Capability: CapabilityEnum.PetContainment),
            ["SpecieDto"] = new CacheResource<SpecieDto>(
                "SpecieDto", "species", CacheScope.Tenant, TimeSpan.FromDays(30), Capability: CapabilityEnum.PetContainment),
            ["RenewMethodDto"] = new CacheResource<RenewMethodDto>(
                "RenewMethodDto", "renew-methods", CacheScope.Tenant, TimeSpan.FromDays(30), Capability: CapabilityEnum.PetContainment),
            ["DeliveryMethodDto"] = new CacheResource<DeliveryMethodDto>(
                "DeliveryMethodDto", "delivery-methods", CacheScope.Tenant, TimeSpan.FromDays(30), Capability: CapabilityEnum.PetContainment),
            ["SendMethodDto"] = new CacheResource<SendMethodDto>(
                "SendMethodDto", "send-methods", CacheScope.Tenant, TimeSpan.FromDays(30), Capability: CapabilityEnum.PetContainment),
            ["ProductBatteryDto"] = new CacheResource<ProductBatteryDto>(
                "ProductBatteryDto", "product-batteries", CacheScope.Tenant, TimeSpan.FromDays(30), Capability: CapabilityEnum.PetContainment),
            ["ProductBatteryPlanDto"] = new CacheResource<ProductBatteryPlanDto>(
                "ProductBatteryPlanDto", "product-battery-plans", CacheScope.Tenant, TimeSpan.FromDays(30), Capability: CapabilityEnum.PetContainment),
        };

    /// <summary>
    /// Gets cache keys (Version, Data, TTL) for a DTO type within a scope. Caller supplies the scope.
    /// </summary>
    /// <typeparam name="TDto">The DTO type.</typeparam>
    /// <param name="scope">The scope context (TenantKey, UserName).</param>
    /// <returns>(VersionKey, DataKey, TTLKey) tuple.</returns>
    [SuppressMessage("Usage", "CA2208:Instantiate argument exceptions correctly", Justification = "The exception concerns the type argument TDto, which has no parameter name to give")]
    public static (string VersionKey, string DataKey, string TtlKey) For<TDto>(ScopeContext scope)
    {
        // Type.Name carries no namespace, and for a closed generic type it includes the arity
        // suffix, as in List`1, so only plain non-generic DTO types can match an entry.
        var dtoName = typeof(TDto).Name;
        // TryGetValue reports a miss without throwing, so the error below can name the type; the
        // match uses the default case-sensitive string comparison.
        if (!Resources.TryGetValue(dtoName, out var resource))
        {
            // Unregistered types get no fallback, so a newly cached DTO needs an entry in
            // Resources before any call to For with it.
            throw new ArgumentException($"No cache resource found for type {typeof(TDto).Name}");
        }

        // With TenantKey "acme" and UserName "jdoe", a Tenant resource gets "t-acme" and a
        // TenantUser resource gets "t-acme:u-jdoe". Each user's settings are therefore stored
        // apart, while tenant data is shared by that tenant's users. The values are inserted
        // unchecked, and a null TenantKey yields just "t-" because interpolation renders null as
        // empty. An unrecognised enum value falls back to "app", so that resource would share keys
        // across tenants.
        var scopeStr = resource.Scope switch
        {
            CacheScope.App => "app",
            CacheScope.Tenant => $"t-{scope.TenantKey}",
            CacheScope.TenantUser => $"t-{scope.TenantKey}:u-{scope.UserName}",
            _ => "app"
        };

        // For ProductDto under tenant "acme" the keys are "Cache::t-acme::ProductDto::Version",
        // "...::Data" and "...::TTL". Changing this format orphans entries already stored under
        // the old keys.
        var baseKey = $"Cache::{scopeStr}::{resource.ResourceKey}";
        // All three keys share one base and differ only by suffix, so a resource's version, data
        // and lifetime entries sit side by side, returned in Version, Data, TTL order.
        return ($"{baseKey}::Version", $"{baseKey}::Data", $"{baseKey}::TTL");
    }
}
