#pragma warning disable CS8600
#pragma warning disable CS9113

#pragma warning disable CS0219
#pragma warning disable CA1810
#pragma warning disable CA1860
#pragma warning disable CA1869
#pragma warning disable CA2252
#pragma warning disable IL2110
#pragma warning disable IL2111
#pragma warning disable IL2113
#pragma warning disable IL2114
#pragma warning disable IL2115
#pragma warning disable IL2116
#pragma warning disable IL2118
#pragma warning disable IL2119
#pragma warning disable IL2120
#pragma warning disable IL2121
#pragma warning disable IL2122
#pragma warning disable IL2123
#pragma warning disable IL2124
#pragma warning disable IL2125
#pragma warning disable IL2126
#pragma warning disable IL2130
#pragma warning disable IL2131
#pragma warning disable IL2132
#pragma warning disable IL2133

#pragma warning disable SYSLIB1220 // Disable warnings about newly introduced diagnostics

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.Entities.Search;
    using Galtaro.Data.Dto.Orders;
    using Galtaro.Data.Dto.Products;
    using Galtaro.Data.Dto.Products.Search;

    public partial class ProductJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Writes one company-settings object as a JSON object, members in a fixed order. Each
        /// output key is the matching PropName_ value rather than the C# property name, so the JSON
        /// shape changes only if those fields change.
        /// </summary>
        private void ProductCompanySettingsDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Products.ProductCompanySettingsDto value)
        {
            // A null DTO becomes a JSON null instead of an object. Callers may already have
            // written a property name for this value, so something must still be written to keep
            // the output valid.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_companyId, value.CompanyId);
            // The string overload of WriteString writes a JSON null when the value is null, so
            // nullable text members need no separate check.
            writer.WriteString(PropName_companyName, value.CompanyName);
            writer.WriteNumber(PropName_cost, value.Cost);
            writer.WriteBoolean(PropName_isTaxable, value.IsTaxable);
            writer.WriteNumber(PropName_defaultInventoryLocationId, value.DefaultInventoryLocationId);
            writer.WriteNumber(PropName_optimalQuantity, value.OptimalQuantity);
            writer.WriteNumber(PropName_reorderLevel, value.ReorderLevel);
            writer.WriteBoolean(PropName_sendToAccounting, value.SendToAccounting);
            writer.WriteString(PropName_partNumber, value.PartNumber);
            writer.WriteString(PropName_inventoryAccount, value.InventoryAccount);
            writer.WriteString(PropName_salesAccount, value.SalesAccount);
            writer.WriteString(PropName_expenseAccount, value.ExpenseAccount);
            writer.WriteString(PropName_costAccount, value.CostAccount);
            // The list handler must write exactly one JSON value after this property name, such as
            // an array or null. Otherwise the object would be left with a dangling key.
            writer.WritePropertyName(PropName_prices);
            this.ListProductCompanyPriceDtoSerializeHandler(writer, value.Prices);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The `field ??=` pattern runs GetTypeInfo only while the backing field is still null,
        /// then returns the cached instance. The cast relies on the options resolving ProductDto to
        /// a JsonTypeInfo of that exact generic type.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductDto> ProductDto => field ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Products.ProductDto));

        /// <summary>
        /// If the options register a runtime custom converter for ProductDto,
        /// TryGetTypeInfoForRuntimeCustomConverter returns metadata built on that converter and the
        /// object metadata below is skipped. Otherwise full object metadata is assembled here. In
        /// both cases the result is tagged with this context.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductDto> Create_ProductDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Products.ProductDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductDto> jsonTypeInfo))
            {
                // Objects are made through the public parameterless constructor, so no
                // constructor-parameter metadata is supplied. The property list is built only when
                // the initializer is invoked. SerializeHandler lets serialization bypass the
                // property list and call ProductDtoSerializeHandler directly.
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Products.ProductDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Products.ProductDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProductDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = ProductDtoSerializeHandler,
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Products.ProductDto>(options, objectInfo);
                // A null NumberHandling defers to whatever the options specify. An empty
                // PolymorphismOptions declares no derived types, so values serialize as ProductDto
                // only.
                jsonTypeInfo.NumberHandling = null;
                jsonTypeInfo.PolymorphismOptions = new();
            }
            // Records this context as the resolver that produced the metadata, both for
            // converter-based and object-based results.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds metadata for the seven ProductDto members, in the same order that
        /// ProductDtoSerializeHandler writes them. The array length must match the number of
        /// entries filled in; adding a member means raising the size and adding a slot.
        /// </summary>
        private static JsonPropertyInfo[] ProductDtoPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[7];

            // Each entry reads and writes through static lambdas that cast the boxed object to
            // ProductDto. PropertyName holds the C# name. JsonPropertyName is null because no
            // explicit JSON name is set here, so the JSON key follows the options' naming policy
            // applied to that name.
            JsonPropertyInfoValues<int> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductDto).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null),
            };

            // CreatePropertyInfo binds the entry to the options, where the converter for int is
            // looked up because Converter is null.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // ProductCategory is an object-typed member. Its own type metadata comes from the
            // options, not from this method.
            JsonPropertyInfoValues<global::Galtaro.Data.Dto.Products.ProductCategoryDto> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).ProductCategory,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).ProductCategory = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProductCategory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductDto).GetProperty("ProductCategory", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Galtaro.Data.Dto.Products.ProductCategoryDto), global::System.Type.EmptyTypes, modifiers: null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Products.ProductCategoryDto>(options, info1);

            // SKU is declared as string?, so a missing or null JSON value is accepted and stored
            // as null.
            JsonPropertyInfoValues<string?> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).SKU,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).SKU = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SKU",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductDto).GetProperty("SKU", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);

            JsonPropertyInfoValues<string?> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).Description,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).Description = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductDto).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info3);

            // Price is a nullable decimal. Unlike QtyToAdd, it can round-trip an absent value as
            // null.
            JsonPropertyInfoValues<decimal?> info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).Price,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).Price = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Price",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductDto).GetProperty("Price", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(decimal?), global::System.Type.EmptyTypes, modifiers: null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<decimal?>(options, info4);

            // QtyToAdd is a non-nullable decimal, so a JSON null for it cannot be stored in the
            // property.
            JsonPropertyInfoValues<decimal> info5 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).QtyToAdd,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).QtyToAdd = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "QtyToAdd",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductDto).GetProperty("QtyToAdd", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(decimal), global::System.Type.EmptyTypes, modifiers: null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<decimal>(options, info5);

            // IsSingleQuantity is the last of the seven entries and fills index 6, the final slot
            // of the array.
            JsonPropertyInfoValues<bool> info6 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).IsSingleQuantity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductDto)obj).IsSingleQuantity = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSingleQuantity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductDto).GetProperty("IsSingleQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);
            // The returned array is consumed by the object metadata created in Create_ProductDto
            // through its PropertyMetadataInitializer.
            return properties;
        }

        /// <summary>
        /// Writes a ProductDto as a JSON object in this member order: id, productCategory, sku,
        /// description, price, qtyToAdd, isSingleQuantity. Keys come from the PropName_ fields.
        /// </summary>
        private void ProductDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Products.ProductDto value)
        {
            // A null ProductDto is written as a JSON null. This matters when it is nested under a
            // property name another handler has already written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            // Only the key is written here. The category handler must then write the value, either
            // an object or null, for the output to stay valid.
            writer.WritePropertyName(PropName_productCategory);
            this.ProductCategoryDtoSerializeHandler(writer, value.ProductCategory);
            writer.WriteString(PropName_sku, value.SKU);
            writer.WriteString(PropName_description, value.Description);
            writer.WritePropertyName(PropName_price);
            // Price cannot use WriteNumber because it may be null, so it goes through the
            // nullable-decimal metadata. For example, null writes null and 12.50m writes 12.50.
            JsonSerializer.Serialize(writer, value.Price, NullableDecimal);
            // QtyToAdd is never null, so it is written directly. For example, 3m writes 3.
            writer.WriteNumber(PropName_qtyToAdd, value.QtyToAdd);
            // The boolean is written as a literal true or false, then the object is closed after
            // this last member.
            writer.WriteBoolean(PropName_isSingleQuantity, value.IsSingleQuantity);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Same lazy, cached lookup as the ProductDto property, here for
        /// ProductEquipmentMaintenanceDto.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto> ProductEquipmentMaintenanceDto => field ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto));

        /// <summary>
        /// Mirrors Create_ProductDto. A runtime custom converter registered in the options takes
        /// priority; otherwise object metadata is built from the parameterless constructor,
        /// ProductEquipmentMaintenanceDtoPropInit and the matching serialize handler.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto> Create_ProductEquipmentMaintenanceDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProductEquipmentMaintenanceDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = ProductEquipmentMaintenanceDtoSerializeHandler,
                    TypeClassifierFactory = null,
                };
                // The property initializer captures the options passed here, so the property list
                // is built against the same options as this object metadata.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
                jsonTypeInfo.PolymorphismOptions = new();
            }
            // As with ProductDto, the context is recorded as the originating resolver whichever
            // branch produced the metadata.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
