/*
 * Writes ProductMaintenanceDto objects as JSON through direct writer calls, and builds the cached
 * serializer metadata for ProductMergeHistoryDto within this serializer context. The write handler
 * emits scalar fields itself and passes nested lists and settings objects to sibling handlers on
 * the same writer, so the JSON keeps one fixed property order. The ProductMergeHistoryDto property
 * resolves its type info once through Options and keeps it in a backing field.
 * Create_ProductMergeHistoryDto builds that type info for given options, preferring a runtime
 * custom converter and otherwise describing the object with a parameterless constructor and a
 * dedicated write handler.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization
{
    public partial class ProductJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes the DTO as one JSON object whose property names come from the PropName_ fields;
        /// this method never reads options, so property order and names are fixed by the order of
        /// the calls below.
        /// </summary>
        private void ProductMaintenanceDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Products.ProductMaintenanceDto? value)
        {
            // A null DTO becomes the JSON literal null, so a caller that has already written a
            // property name still ends up with a valid value after it.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            // WriteString writes JSON null when the string is null, so nullable text fields need
            // no separate check.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_sku, value.Sku);
            writer.WriteNumber(PropName_productTypeId, value.ProductTypeId);
            writer.WriteNumber(PropName_productCategoryId, value.ProductCategoryId);
            writer.WriteNumber(PropName_productStatusId, value.ProductStatusId);
            writer.WriteString(PropName_description, value.Description);
            writer.WriteString(PropName_note, value.Note);
            writer.WriteNumber(PropName_suggestedRetailPrice, value.SuggestedRetailPrice);
            writer.WriteBoolean(PropName_isVendorControlled, value.IsVendorControlled);
            writer.WriteString(PropName_serialNumberPrefix, value.SerialNumberPrefix);
            writer.WriteString(PropName_serialNumberMask, value.SerialNumberMask);
            // SuppressAccountingClass is a nullable bool, so it goes through JsonSerializer with
            // the NullableBoolean type info, which writes true, false or null; that call writes
            // only a value, which is why the name is written first.
            writer.WritePropertyName(PropName_suppressAccountingClass);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.SuppressAccountingClass, NullableBoolean);
            writer.WritePropertyName(PropName_tagIds);
            // Each nested handler writes only a value into the same writer, so the property name
            // written on the line above is what pairs it with its key.
            ListInt32SerializeHandler(writer, value.TagIds);
            writer.WritePropertyName(PropName_companies);
            ListProductCompanySettingsDtoSerializeHandler(writer, value.Companies);
            writer.WritePropertyName(PropName_battery);
            ProductBatterySettingsDtoSerializeHandler(writer, value.Battery);
            writer.WritePropertyName(PropName_batteryPlan);
            ProductBatteryPlanSettingsDtoSerializeHandler(writer, value.BatteryPlan);
            writer.WritePropertyName(PropName_bundle);
            ProductBundleSettingsDtoSerializeHandler(writer, value.Bundle);
            writer.WritePropertyName(PropName_isReceiver);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.IsReceiver, NullableBoolean);
            writer.WritePropertyName(PropName_maintenanceSchedules);
            ListProductEquipmentMaintenanceDtoSerializeHandler(writer, value.MaintenanceSchedules);
            writer.WritePropertyName(PropName_commissions);
            ListProductCommissionDtoSerializeHandler(writer, value.Commissions);
            writer.WritePropertyName(PropName_vendors);
            ListProductVendorSkuDtoSerializeHandler(writer, value.Vendors);
            writer.WritePropertyName(PropName_barcodes);
            ListProductBarcodeDtoSerializeHandler(writer, value.Barcodes);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first read resolves through Options.GetTypeInfo and caches the cast result; because
        /// ??= is not atomic, two threads reading at once can both resolve before one assignment
        /// wins.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto> ProductMergeHistoryDto => _ProductMergeHistoryDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto> Create_ProductMergeHistoryDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When options hold a converter for this type, that converter's type info is used and
            // the object metadata below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto>
                {
                    // Reading creates an empty instance with the parameterless constructor and
                    // sets properties afterwards.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProductMergeHistoryDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                    SerializeHandler = ProductMergeHistoryDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Products.ProductMergeHistoryDto>(options, objectInfo);
                // A null NumberHandling adds no override for this type, so the setting on options
                // applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Both branches mark this context as the resolver, so the returned info is tied to it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
