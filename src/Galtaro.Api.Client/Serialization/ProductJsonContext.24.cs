/*
 * Holds System.Text.Json metadata and writers for three DTOs: a direct writer for serial
 * transaction rows, and lazily built type info for VendorDto and AdvancedSearchPaging. For each of
 * the last two, a public property caches the JsonTypeInfo it obtains from Options. A Create_
 * method builds object metadata unless a runtime custom converter supplies it. A PropInit method
 * lists the properties, and a serialize handler writes the object straight to a Utf8JsonWriter.
 * All of them share the context's Options, the cached backing fields and the PropName_ names,
 * which keep property names consistent across writers.
 */
#pragma warning disable CS0618, CS0612

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.Products;
    using Galtaro.Data.Dto.Search;
    using Galtaro.Data.Dto.Products.Search;
    using Search = Galtaro.Data.Dto.Entities.Search;

    public partial class ProductJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes a transaction row straight to the writer as one JSON object, with fields in a
        /// fixed order: source first, description last. Reading JSON back does not use this method,
        /// so changing the order here affects output only.
        /// </summary>
        private void AdvancedSerialTransactionRowDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Products.Search.AdvancedSerialTransactionRowDto value)
        {
            // A null row becomes a JSON null literal rather than an empty object, and the method
            // returns before any property is written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Source is an enum, and the writer has no direct call for it, so it is written
            // through its own type info. Any converter or naming policy attached to that type info
            // then decides how the value appears.
            writer.WritePropertyName(PropName_source);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Source, AdvancedSerialTransactionSourceEnum);
            // These identifiers go out as JSON numbers whatever their value, including 0.
            writer.WriteNumber(PropName_inventoryMoveId, value.InventoryMoveId);
            writer.WriteNumber(PropName_purchaseOrderId, value.PurchaseOrderId);
            writer.WriteNumber(PropName_packingSlipId, value.PackingSlipId);
            writer.WriteNumber(PropName_productId, value.ProductId);
            // When Sku or SerialNumber is null, WriteString emits the property with a JSON null
            // value rather than leaving it out.
            writer.WriteString(PropName_sku, value.Sku);
            writer.WriteString(PropName_serialNumber, value.SerialNumber);
            writer.WriteNumber(PropName_quantity, value.Quantity);
            // DatePosted is a nullable DateOnly. Routing it through the NullableDateOnly type info
            // writes null when it has no value and the date text otherwise.
            writer.WritePropertyName(PropName_datePosted);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.DatePosted, NullableDateOnly);
            writer.WriteNumber(PropName_fromLocationId, value.FromLocationId);
            writer.WriteNumber(PropName_toLocationId, value.ToLocationId);
            writer.WriteString(PropName_fromDescription, value.FromDescription);
            writer.WriteNumber(PropName_orderId, value.OrderId);
            writer.WriteNumber(PropName_entityId, value.EntityId);
            writer.WriteString(PropName_customerName, value.CustomerName);
            writer.WriteString(PropName_orderTypeName, value.OrderTypeName);
            // IsPosted is a nullable bool. It is serialized through NullableBoolean, so a missing
            // value is written as null instead of false.
            writer.WritePropertyName(PropName_isPosted);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.IsPosted, NullableBoolean);
            writer.WriteString(PropName_description, value.Description);
            // Closes the object opened at the start. Each WritePropertyName above must be followed
            // by exactly one value, or the writer would reject the call.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Gives callers typed metadata for VendorDto. The first access asks Options to resolve it,
        /// and later accesses return the cached _VendorDto without resolving again.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.VendorDto> VendorDto
        {
            get => _VendorDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.VendorDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Products.VendorDto));
        }

        /// <summary>
        /// Builds VendorDto metadata for the given options. The fallback path is taken only when no
        /// runtime custom converter is found for the type.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.VendorDto> Create_VendorDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper returns true, it has already filled jsonTypeInfo for a custom
            // converter. The object description below is skipped, and only the resolver is stamped
            // on it.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Products.VendorDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.VendorDto> jsonTypeInfo))
            {
                // Describes how to handle VendorDto. It is created through its parameterless
                // constructor and needs no constructor parameters. Its properties come from
                // VendorDtoPropInit, and VendorDtoSerializeHandler writes it directly.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Products.VendorDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Products.VendorDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => VendorDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.VendorDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = VendorDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Turns the description into the JsonTypeInfo that the serializer uses for both
                // reading and writing VendorDto.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Products.VendorDto>(options, objectInfo);
                // Leaves number handling unset at the type level, so Id is read and written under
                // whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // Both paths record this context as the resolver that produced the metadata, including
            // when a custom converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Produces VendorDto's property metadata. Array order decides the order of properties when
        /// serialization uses this metadata.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] VendorDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Sized to hold exactly the two properties, Id at index 0 and Name at index 1.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            // Id is an int with public get and set. No converter, ignore condition or custom JSON
            // name is given, so the options' defaults and naming policy apply.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.VendorDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.VendorDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.VendorDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.VendorDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // Name is declared as string? here because it carries the raw value. Lines further
            // down restore its non-nullable annotation.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.VendorDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.VendorDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.VendorDto)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.VendorDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // Marks Name as non-nullable for reading and writing. When the options turn on
            // nullable annotation checks, a null Name can then be reported instead of passed
            // through silently.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Fast writer for VendorDto, which lets the serializer skip per-property metadata when
        /// writing.
        /// </summary>
        private void VendorDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Products.VendorDto value)
        {
            // A null vendor is written as a JSON null literal and nothing else.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Writes exactly two properties. For example, Id 7 with a null Name gives the number 7
            // under PropName_id, then a JSON null under PropName_name.
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Gives callers typed metadata for AdvancedSearchPaging. The first access resolves it from
        /// Options, and later accesses reuse _AdvancedSearchPaging.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Search.AdvancedSearchPaging> AdvancedSearchPaging
        {
            get => _AdvancedSearchPaging ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Search.AdvancedSearchPaging>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging));
        }

        /// <summary>
        /// Builds AdvancedSearchPaging metadata in the same two steps as Create_VendorDto: custom
        /// converter first, then the default object description.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Search.AdvancedSearchPaging> Create_AdvancedSearchPaging(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If a runtime custom converter handles AdvancedSearchPaging, its type info is used
            // unchanged apart from the resolver stamp.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Search.AdvancedSearchPaging>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Search.AdvancedSearchPaging> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Search.AdvancedSearchPaging> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Search.AdvancedSearchPaging(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AdvancedSearchPagingPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = AdvancedSearchPagingSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Search.AdvancedSearchPaging>(options, objectInfo);
                // Leaves number handling unset at the type level, so Page, PageSize and Skip
                // follow the options' number handling.
                jsonTypeInfo.NumberHandling = null;
            }

            // Records this context as the source of the metadata on either path before it is
            // returned.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lists the five paging properties in order: Page, PageSize, SortBy, SortDescending and
        /// Skip.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AdvancedSearchPagingPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Sized for five entries, so adding a property means growing this array and filling
            // the new index.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            // Page is a settable int. With the default number handling, it must appear in JSON as
            // a number, not a quoted string.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).Page,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).Page = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Page",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetProperty("Page", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).PageSize,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).PageSize = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PageSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            // SortBy stays nullable. Unlike Name on VendorDto, no non-nullable flags are set
            // afterwards, so null is accepted both ways.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).SortBy,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).SortBy = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SortBy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetProperty("SortBy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // CreatePropertyInfo is given string while the values were described as string?. This
            // differs only in the nullable annotation, which has no effect at runtime.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            // SortDescending is a plain bool, so it is always written as true or false and never
            // as null.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).SortDescending,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).SortDescending = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SortDescending",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetProperty("SortDescending", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

            // Skip is read-only for JSON. It has a getter but no setter, so it can be written out,
            // but a Skip value in incoming JSON is not assigned.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).Skip,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Skip",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetProperty("Skip", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info4);

            // Returns the finished array. The serializer calls this only through the
            // PropertyMetadataInitializer lambda in Create_AdvancedSearchPaging.
            return properties;
        }
    }
}
