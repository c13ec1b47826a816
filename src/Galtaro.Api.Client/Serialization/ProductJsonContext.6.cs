/*
 * Describes to System.Text.Json how to read and write three product DTOs:
 * ProductBatteryPlanSettingsDto, ProductBatterySettingsDto and ProductBundleItemDto. For each
 * type, a public property caches the type info that Options.GetTypeInfo returns; Options resolves
 * it through the matching Create_ method. Each Create_ method either takes a converter registered
 * on the options or builds object metadata from a parameterless constructor, a lazily run property
 * initializer and a direct-write serialize handler. Each property initializer and its handler must
 * cover the same properties so that the two write paths agree.
 */
using System;
using System.Collections.Concurrent;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Schema;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Products.Search;

namespace Galtaro.Api.Client.Serialization
{
    public partial class ProductJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds one metadata entry for each of the four int properties, in array order. Each
        /// getter and setter casts the boxed object back to the DTO, so calling them with any other
        /// type throws an InvalidCastException.
        /// </summary>
        private static JsonPropertyInfo[] ProductBatteryPlanSettingsDtoPropInit(JsonSerializerOptions options)
        {
            // The size 4 must equal the number of entries filled below; a larger size leaves null
            // slots and a smaller one throws IndexOutOfRangeException.
            var properties = new JsonPropertyInfo[4];
            // JsonPropertyName is null, so the JSON key comes from PropertyName passed through the
            // options' naming policy, if one is set. The null Converter lets the options choose
            // the int converter.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto)obj).ProductBatteryId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto)obj).ProductBatteryId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ProductBatteryId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto).GetProperty("ProductBatteryId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo binds the values above to these options, so the entry is only
            // valid for the options instance that was passed in.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto)obj).NumberOfShipments,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto)obj).NumberOfShipments = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "NumberOfShipments",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto).GetProperty("NumberOfShipments", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            var info2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto)obj).ShipmentFrequencyMonths,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto)obj).ShipmentFrequencyMonths = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ShipmentFrequencyMonths",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto).GetProperty("ShipmentFrequencyMonths", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<int>(options, info2);
            // RenewWithProductId is a non-nullable int, so a missing value serializes as 0 and
            // cannot be told apart from an explicit zero.
            var info3 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto)obj).RenewWithProductId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto)obj).RenewWithProductId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RenewWithProductId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto).GetProperty("RenewWithProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<int>(options, info3);
            // The entries are returned in declaration order, and the handler below writes in that
            // same order.
            return properties;
        }

        /// <summary>
        /// Fast path that writes the object straight to the writer without reading the metadata
        /// above. For example, values 7, 4, 3 and 12 come out as a single object with four numeric
        /// members in the order ProductBatteryId, NumberOfShipments, ShipmentFrequencyMonths,
        /// RenewWithProductId. If a property is added to the DTO, it must be added here and in the
        /// initializer.
        /// </summary>
        private void ProductBatteryPlanSettingsDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Products.ProductBatteryPlanSettingsDto? value)
        {
            // A null DTO becomes the JSON literal null instead of an empty object, so readers can
            // tell an absent value from one that is all zeros.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The keys come from the PropName_ fields and not from PropertyName, so renaming a key
            // means changing that field.
            writer.WriteNumber(PropName_productBatteryId, value.ProductBatteryId);
            writer.WriteNumber(PropName_numberOfShipments, value.NumberOfShipments);
            writer.WriteNumber(PropName_shipmentFrequencyMonths, value.ShipmentFrequencyMonths);
            writer.WriteNumber(PropName_renewWithProductId, value.RenewWithProductId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The JsonTypeInfo for Galtaro.Data.Dto.Products.ProductBatterySettingsDto.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto> ProductBatterySettingsDto => _ProductBatterySettingsDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto));

        /// <summary>
        /// The public ProductBatterySettingsDto property caches its result with ??=, so this method
        /// runs when Options first resolves the type rather than on every access. It returns a
        /// typed JsonTypeInfo that the property casts back from the untyped GetTypeInfo result.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto> Create_ProductBatterySettingsDto(JsonSerializerOptions options)
        {
            // If the options carry a custom converter for this type, the info built from that
            // converter is used and all the object metadata below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto>
                {
                    // The DTO needs an accessible parameterless constructor; deserialization
                    // creates the instance first and then fills it through the property setters.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProductBatterySettingsDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ProductBatterySettingsDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto>(options, objectInfo);
                // Leaving NumberHandling at default means the type adds no number rules of its own
                // and the options decide how numbers are handled.
                jsonTypeInfo.NumberHandling = default;
            }
            // Set on both branches, so the info reports this context as its source even when a
            // runtime converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the single Symbol property. Its getter and setter cast the boxed object to
        /// ProductBatterySettingsDto, so they only work on that type.
        /// </summary>
        private static JsonPropertyInfo[] ProductBatterySettingsDtoPropInit(JsonSerializerOptions options)
        {
            // The size 1 matches the single entry filled below.
            var properties = new JsonPropertyInfo[1];
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto)obj).Symbol,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto)obj).Symbol = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Symbol",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto).GetProperty("Symbol", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The entry is created first because the nullability flags can only be set on the
            // finished JsonPropertyInfo, not through JsonPropertyInfoValues.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Both flags false mark Symbol as non-nullable. When the options enforce nullable
            // annotations, writing a null Symbol or reading a JSON null into it throws a
            // JsonException.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            return properties;
        }

        /// <summary>
        /// Writes the DTO as an object with a single string member. This must stay in step with
        /// ProductBatterySettingsDtoPropInit, because the metadata path and this handler have to
        /// produce the same shape.
        /// </summary>
        private void ProductBatterySettingsDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Products.ProductBatterySettingsDto? value)
        {
            // A null DTO is written as JSON null, not as an object with a null Symbol.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The value is passed as a string, so the writer escapes it for JSON using its own
            // encoder settings.
            writer.WriteString(PropName_symbol, value.Symbol);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The JsonTypeInfo for Galtaro.Data.Dto.Products.ProductBundleItemDto.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductBundleItemDto> ProductBundleItemDto => _ProductBundleItemDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductBundleItemDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Products.ProductBundleItemDto));

        /// <summary>
        /// Follows the same pattern as Create_ProductBatterySettingsDto: it is reached through
        /// Options.GetTypeInfo from the cached ProductBundleItemDto property, and it prefers a
        /// runtime converter if the options have one.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductBundleItemDto> Create_ProductBundleItemDto(JsonSerializerOptions options)
        {
            // When this returns true, jsonTypeInfo already holds converter-based info and only the
            // originating resolver is set below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Products.ProductBundleItemDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductBundleItemDto> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Products.ProductBundleItemDto>
                {
                    // Deserialization creates the object through its parameterless constructor and
                    // then populates it through the properties described by
                    // ProductBundleItemDtoPropInit.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Products.ProductBundleItemDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProductBundleItemDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductBundleItemDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ProductBundleItemDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // The metadata is bound to the passed-in options, so a different options instance
                // gets its own JsonTypeInfo.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Products.ProductBundleItemDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            // Marking this context as the originating resolver ties the info to this context even
            // when the options chain several resolvers.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
