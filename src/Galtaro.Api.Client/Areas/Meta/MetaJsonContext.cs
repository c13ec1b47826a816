using System.Text.Json.Serialization;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON metadata for the cached lookup lists (one List&lt;T&gt; per CacheRegistry entry),
/// read through <see cref="Galtaro.Api.Client.Areas.JsonTypeInfoExtensions.ListOf{T}"/>.
/// </summary>
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Orders.AccountingClassDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Entities.AddressTypeDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.PetContainment.BreedDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Settings.ClientSettingDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Companies.CompanyDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Entities.ContactTypeDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.PetContainment.DeliveryMethodDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Entities.EntityGroupDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Entities.EntityTagDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Entities.EntityTypeDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Entities.EventPlanDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.PetContainment.GenderDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Products.InventoryLocationDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Orders.OrderCategoryDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Orders.OrderRoleDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Orders.OrderStatusDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Orders.OrderTermDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Orders.OrderTypeDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Entities.PersonPrefixDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Entities.PersonSuffixDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.PetContainment.ProductBatteryDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.PetContainment.ProductBatteryPlanDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Products.ProductCatalogDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Products.ProductCategoryDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Products.ProductStatusDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Products.ProductTagDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Products.ProductTypeDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Entities.PromotionDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.PetContainment.RenewMethodDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.PetContainment.SendMethodDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.PetContainment.SpecieDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Entities.SubdivisionDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Products.VendorDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Products.ProductDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Taxes.TaxCodeDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Events.EventStatusDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Events.EventTypeDto>))]
[JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Payments.PaymentMethodDto>))]
public partial class MetaJsonContext : JsonSerializerContext
{
}
