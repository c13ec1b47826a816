/*
 * Supplies System.Text.Json metadata for two product DTOs inside the partial ProductJsonContext,
 * with all compiler warnings turned off for the file. For ProductCompanyPriceDto it builds five
 * property descriptors that pair typed getter and setter lambdas with CLR names, plus a handler
 * that writes the object straight to a Utf8JsonWriter in the same member order. For
 * ProductCompanySettingsDto it exposes a lazily cached JsonTypeInfo taken from
 * Options.GetTypeInfo, and the factory that builds one. That factory prefers a runtime custom
 * converter and otherwise assembles object metadata from ProductCompanySettingsDtoPropInit and
 * ProductCompanySettingsDtoSerializeHandler.
 */
#pragma warning disable
namespace Galtaro.Api.Client.Serialization
{
    using global::AGUI.Abstractions;
    using global::System;
    using global::System.Buffers;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Linq;
    using global::System.Net.Http;
    using global::System.Net.Http.Json;
    using global::System.Reflection;
    using global::Galtaro.Data.Dto.Entities.Search;
    using global::Galtaro.Data.Dto.Orders;
    using global::Galtaro.Data.Dto.Products;
    using global::Galtaro.Data.Dto.Products.Search;
    using global::Galtaro.Data.Extensions;
    using global::Galtaro.Data.Helpers;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using DtoProductCategory = global::Galtaro.Data.Dto.Products.ProductCategoryDto;

    public partial class ProductJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Returns a fresh array of property metadata for the given options. The index order (Id,
        /// PricePlanId, PricePlanName, MinimumQuantity, Price) sets the order in which the
        /// metadata-based serializer visits members. JsonPropertyName is null throughout, so each
        /// JSON name comes from PropertyName run through the options' naming policy.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ProductCompanyPriceDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 5 must equal the number of infoN blocks below; adding a DTO property
            // without enlarging the array would throw IndexOutOfRangeException at the new
            // assignment.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            // Converter null means the int converter resolved from options is used, and
            // NumberHandling null means this property follows the type or options setting rather
            // than its own.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // AttributeProviderFactory is a deferred reflection lookup that matches the
                // property by name, instance binding, exact return type and no index parameters,
                // so renaming or retyping the DTO property makes it find nothing.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto)obj).Id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo binds the values to these options, so the returned descriptors
            // belong to this one options instance.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto)obj).PricePlanId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto)obj).PricePlanId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PricePlanId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto).GetProperty("PricePlanId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // The null-forgiving value! only silences the nullable warning; a JSON null for
            // PricePlanName still reaches the setter and is stored as null.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto)obj).PricePlanName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto)obj).PricePlanName = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PricePlanName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto).GetProperty("PricePlanName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // MinimumQuantity is decimal rather than int, so a fractional quantity such as 2.5 is
            // kept exactly instead of being rejected or rounded.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto)obj).MinimumQuantity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto)obj).MinimumQuantity = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinimumQuantity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto).GetProperty("MinimumQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            // Price uses decimal so a value like 19.99 round-trips without the binary rounding a
            // double would add.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto)obj).Price,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto)obj).Price = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Price",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto).GetProperty("Price", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Every slot 0 to 4 is filled before the return, so callers never see a null entry.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            return properties;
        }

        /// <summary>
        /// Writes the DTO without consulting property metadata; the keys come from the precomputed
        /// PropName_ fields, so renaming or reordering a property must be mirrored both here and in
        /// ProductCompanyPriceDtoPropInit.
        /// </summary>
        private void ProductCompanyPriceDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Products.ProductCompanyPriceDto? value)
        {
            // A null DTO becomes the JSON literal null rather than an empty object, and nothing
            // further is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_pricePlanId, value.PricePlanId);
            // Utf8JsonWriter writes a null string as the JSON value null, so a missing
            // PricePlanName yields "null" under its key rather than skipping the key.
            writer.WriteString(PropName_pricePlanName, value.PricePlanName);
            writer.WriteNumber(PropName_minimumQuantity, value.MinimumQuantity);
            // Decimals are written as JSON numbers, for example Price 19.99m appears as 19.99 with
            // no quotes.
            writer.WriteNumber(PropName_price, value.Price);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the JsonTypeInfo for global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto. Additional parameterized constructors defined on the type will be ignored during serialization/deserialization.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto> ProductCompanySettingsDto
        {
            // The ??= caches the first result in _ProductCompanySettingsDto; two threads hitting
            // it at once may both call GetTypeInfo, and the later assignment replaces the earlier
            // one.
            get => _ProductCompanySettingsDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto));
        }

        /// <summary>
        /// Builds a new JsonTypeInfo for the given options, either from a runtime converter or from
        /// the object metadata below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto> Create_ProductCompanySettingsDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When a converter registered at runtime handles ProductCompanySettingsDto, its type
            // info is used as is and the object metadata block is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto>
                {
                    // Deserialization creates the object through the parameterless constructor and
                    // then fills it through the property setters, so the DTO must keep an
                    // accessible parameterless constructor.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProductCompanySettingsDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ProductCompanySettingsDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // CreateObjectInfo joins the creator, the lazy property initializer and the
                // fast-path handler into one typed info bound to these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto>(options, objectInfo);
                // Clearing NumberHandling leaves numeric members to the options-level setting.
                jsonTypeInfo.NumberHandling = null;
            }

            // Both branches are tagged with this context as the resolver that produced the info,
            // including the converter-based one.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
