/*
 * Serializes purchase orders to JSON and supplies System.Text.Json metadata for purchase order
 * items. The handler for PurchaseOrderInformationDto writes its fields straight to a
 * Utf8JsonWriter in a fixed order, and hands the vendor, customer, date and item list to other
 * handlers or type infos of the same context. The PurchaseOrderItemDto property resolves the
 * item's type info through Options once and caches it. Create_PurchaseOrderItemDto builds that
 * type info, and PurchaseOrderItemDtoPropInit supplies the twelve per-property accessors when the
 * serializer first needs them.
 */
#pragma warning disable

namespace Galtaro.Api.Client.Serialization
{
    public partial class PurchaseOrderJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes one PurchaseOrderInformationDto as a JSON object with no reflection and no
        /// per-property metadata lookups. Output order follows the statement order below, so moving
        /// a line changes the order of keys in the JSON, not which keys appear. Nested values go
        /// through this context's own handlers, so the whole order graph is written with this
        /// context's settings.
        /// </summary>
        private void PurchaseOrderInformationDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderInformationDto value)
        {
            // A null order becomes the JSON literal null rather than an empty object, so callers
            // serializing a null reference get valid JSON and no exception.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every property below is written between this start and the end at the bottom. An
            // early return or exception in between leaves the writer holding an unclosed object.
            writer.WriteStartObject();
            // Property names come from the PropName_ fields instead of string literals, so each
            // name is spelled in one place and reused on every call.
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_companyId, value.CompanyId);
            writer.WriteNumber(PropName_vendorId, value.VendorId);
            // The property name is written on its own first, because the nested handler writes
            // only a value. Calling the handler without the name first would produce invalid JSON
            // inside an object.
            writer.WritePropertyName(PropName_vendor);
            // Delegates the vendor to the EntityLiteDto handler, which writes either an object or,
            // per that handler's null branch, a JSON null.
            this.EntityLiteDtoSerializeHandler(writer, value.Vendor);
            writer.WriteNumber(PropName_customerId, value.CustomerId);
            writer.WritePropertyName(PropName_customer);
            this.EntityLiteDtoSerializeHandler(writer, value.Customer);
            writer.WriteNumber(PropName_purchaseOrderStatusId, value.PurchaseOrderStatusId);
            // When the status name is null, Utf8JsonWriter.WriteString writes "name": null, so the
            // key is always present. It is never left out, whatever the options' ignore settings
            // are.
            writer.WriteString(PropName_purchaseOrderStatusName, value.PurchaseOrderStatusName);
            writer.WriteNumber(PropName_purchaseOrderTypeId, value.PurchaseOrderTypeId);
            writer.WriteString(PropName_purchaseOrderTypeName, value.PurchaseOrderTypeName);
            writer.WriteNumber(PropName_orderTermId, value.OrderTermId);
            // The order date has no direct writer call, so it goes through JsonSerializer with the
            // context's DateOnly type info. That type info decides the text format of the date.
            writer.WritePropertyName(PropName_purchaseOrderDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.PurchaseOrderDate, this.DateOnly);
            // Notes are written the same way as the other strings. A null Notes still produces the
            // key with a null value.
            writer.WriteString(PropName_notes, value.Notes);
            writer.WritePropertyName(PropName_items);
            // The item list is written by the list handler. A list of three items becomes a JSON
            // array of three objects, each shaped by the PurchaseOrderItemDto metadata or handler.
            this.ListPurchaseOrderItemDtoSerializeHandler(writer, value.Items);
            // Both totals are decimals written as JSON numbers without rounding. For example, a
            // ShippingTotal of 12.50m is written as 12.50.
            writer.WriteNumber(PropName_shippingTotal, value.ShippingTotal);
            writer.WriteNumber(PropName_total, value.Total);
            // Closes the object opened at the top. The writer's depth is back where it was before
            // this handler ran.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract for the given object graph.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto> PurchaseOrderItemDto
        {
            // Calls Options.GetTypeInfo on first access and stores the result in the backing
            // field, so later reads skip the lookup. The cast is to the generic JsonTypeInfo
            // because GetTypeInfo returns the non-generic base type.
            get => this._PurchaseOrderItemDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto));
        }

        /// <summary>
        /// Builds the metadata the serializer uses to read and write PurchaseOrderItemDto under the
        /// given options. It returns a converter-backed type info when the options carry a custom
        /// converter for the type, and object metadata otherwise.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto> Create_PurchaseOrderItemDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter registered on the options at runtime takes priority. When one matches,
            // the object metadata below is skipped, and that converter, not
            // PurchaseOrderItemDtoSerializeHandler, handles the type.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto> jsonTypeInfo))
            {
                // Deserialization calls the public parameterless constructor through ObjectCreator
                // and then sets properties one by one. No constructor-parameter metadata is
                // supplied. The property list is built lazily by PurchaseOrderItemDtoPropInit, so
                // the twelve property infos are created only when first needed. SerializeHandler
                // lets writing skip that metadata entirely when the options allow the fast path.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PurchaseOrderItemDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PurchaseOrderItemDtoSerializeHandler,
                    TypeClassifierFactory = null,
                };
                // Combines the options and the values above into one JsonTypeInfo. The property
                // initializer and attribute factories are kept as delegates and run later.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>(options, objectInfo);
                // A null NumberHandling means the type sets no rule of its own, so the options'
                // number handling applies to its numeric properties.
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
                // An empty PolymorphismOptions declares no derived types, so no type discriminator
                // is written or expected for items.
                jsonTypeInfo.PolymorphismOptions = new();
            }
            // Set on both branches, including the converter-backed one, so every type info handed
            // out records this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns one JsonPropertyInfo per serialized property of PurchaseOrderItemDto. The
        /// serializer reads and writes properties through these entries instead of through
        /// reflection.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PurchaseOrderItemDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array size must match the number of entries filled in below. Adding a property
            // means raising 12 and adding a new index. Otherwise assigning the new index throws
            // IndexOutOfRangeException, or an unfilled slot stays null.
            var propertyInfos = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[12];
            // Each entry pairs a static getter and setter that cast the boxed object to
            // PurchaseOrderItemDto. Passing an object of another type to these delegates throws
            // InvalidCastException.
            propertyInfos[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // The flags describe the member as a public, non-virtual property declared on
                // PurchaseOrderItemDto. Together with a null Converter, this tells the serializer
                // to use the options' default int converter.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Id = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // PurchaseOrderId uses the same int pattern as Id, with no custom converter and no
            // ignore condition, so it is written even when its value is zero.
            propertyInfos[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).PurchaseOrderId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).PurchaseOrderId = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "PurchaseOrderId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("PurchaseOrderId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // ParentId follows the same int pattern. A zero value is written as 0 and is not left
            // out.
            propertyInfos[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).ParentId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).ParentId = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ParentId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("ParentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // ProductId is also a plain int and sits beside the nested Product entry at index 8.
            // The two are separate properties and are read and written independently.
            propertyInfos[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).ProductId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).ProductId = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ProductId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // Quantity is the first of the decimal entries. Decimals go through the options'
            // default decimal converter, and a value such as 2.5m round-trips as 2.5.
            propertyInfos[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Quantity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Quantity = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Quantity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(decimal), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // Discount uses the same decimal setup as Quantity. The null IgnoreCondition means the
            // value is written even when it is 0.
            propertyInfos[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Discount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Discount = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Discount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("Discount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(decimal), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // Price follows the same decimal pattern and keeps the scale of the stored value when
            // written.
            propertyInfos[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Price,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Price = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Price",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("Price", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(decimal), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // Description is the only string property. With no ignore condition, a null
            // Description is written as a JSON null and read back as null.
            propertyInfos[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Description,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Description = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // Product is a nested ProductDto. The options' type info for ProductDto handles its
            // value, so its shape follows that type's own metadata.
            propertyInfos[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Products.ProductDto>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Products.ProductDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Product,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Product = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Product",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Products.ProductDto), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // Marking Product as non-nullable for both get and set matters when the options
            // enforce nullable annotations. In that case, writing a null Product or reading a JSON
            // null into it raises a JsonException. Without that option these flags change nothing.
            propertyInfos[8].IsGetNullable = false;
            propertyInfos[8].IsSetNullable = false;
            // ReceivedQuantity and PendingQuantity are separate stored decimals. They are written
            // exactly as held and are not computed from Quantity here.
            propertyInfos[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).ReceivedQuantity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).ReceivedQuantity = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ReceivedQuantity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("ReceivedQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(decimal), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // PendingQuantity is read back through its own setter and has the same decimal
            // settings as the entries above.
            propertyInfos[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).PendingQuantity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).PendingQuantity = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "PendingQuantity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("PendingQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(decimal), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // Serials is a List of strings written as a JSON array. Each element goes through the
            // default string handling, so a null element becomes null inside the array.
            propertyInfos[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<string>>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Serials,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto)obj).Serials = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Serials",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto).GetProperty("Serials", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.List<string>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // As with Product, these flags reject a null Serials list only when the options
            // enforce nullable annotations. A null string inside the list is not affected by these
            // flags.
            propertyInfos[11].IsGetNullable = false;
            propertyInfos[11].IsSetNullable = false;
            // The returned array order is the order properties are visited when the metadata path
            // is used. It mirrors the index order above.
            return propertyInfos;
        }
    }
}
