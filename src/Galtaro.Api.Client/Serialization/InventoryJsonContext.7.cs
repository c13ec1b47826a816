/*
 * Supplies System.Text.Json metadata and direct JSON writers for the inventory DTOs
 * NewInventoryMoveRequestDto, PickListItemDto and RecordScanRequestDto, as part of a partial
 * serializer context. For PickListItemDto and RecordScanRequestDto, a public property fetches the
 * JsonTypeInfo through Options and caches it in a field. A Create_ method builds that info, either
 * from a converter registered in the options or as object metadata. Object metadata pairs a
 * PropInit method, which lists per-property getters and setters, with a SerializeHandler that
 * writes an instance straight to a Utf8JsonWriter. The two paths describe the same members in the
 * same order, so a change to a DTO must be made in both.
 */
namespace Galtaro.Api.Client.Serialization;
using System;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Requests;
using Galtaro.Data.Dto;
public partial class InventoryJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Builds the descriptors for the two id properties of NewInventoryMoveRequestDto. The
    /// serializer uses them when it works member by member, as when reading JSON into the DTO
    /// through the setters. Each getter and setter is a static lambda that casts the boxed object
    /// to the DTO, so handing it any other type throws InvalidCastException instead of reading the
    /// wrong data.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] NewInventoryMoveRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // The array length is the member count, and both slots are assigned before the array is
        // returned.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

        // IgnoreCondition and NumberHandling left at default mean no per-property override, so the
        // options' settings apply. JsonPropertyName null means the JSON name is taken from
        // PropertyName, after any naming policy in the options.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto)obj).InventoryLocationIdFrom,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto)obj).InventoryLocationIdFrom = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "InventoryLocationIdFrom",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto).GetProperty("InventoryLocationIdFrom", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        });
        // Same shape as the first entry. Position in the array sets the member order used when
        // serializing from these descriptors, and it matches the order in the direct writer below.
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto)obj).InventoryLocationIdTo,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto)obj).InventoryLocationIdTo = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "InventoryLocationIdTo",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto).GetProperty("InventoryLocationIdTo", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        });

        return properties;
    }

    /// <summary>
    /// Writes a move request without consulting the descriptors above. A null instance becomes the
    /// JSON literal null and nothing else is written. Otherwise the method writes an object holding
    /// the two ids, the from-id first and then the to-id. Member names come from the PropName_
    /// fields, not from the PropertyName strings, so renaming a DTO property means updating both
    /// places.
    /// </summary>
    private void NewInventoryMoveRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // With InventoryLocationIdFrom 3 and InventoryLocationIdTo 8, the object holds the number
        // 3 and then the number 8, under the names held in the two PropName_ fields.
        writer.WriteNumber(PropName_inventoryLocationIdFrom, value.InventoryLocationIdFrom);
        writer.WriteNumber(PropName_inventoryLocationIdTo, value.InventoryLocationIdTo);
        writer.WriteEndObject();
    }

    /// <inheritdoc/>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.PickListItemDto> PickListItemDto
    {
        // The first read calls Options.GetTypeInfo, which goes through the options' resolver, and
        // stores the result in _PickListItemDto. Later reads return the stored value without a
        // lookup. The cast relies on the info returned for typeof(PickListItemDto) being the
        // generic JsonTypeInfo for that type.
        get =>
            _PickListItemDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.PickListItemDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto));
    }

    /// <summary>
    /// Produces the PickListItemDto metadata for the given options.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.PickListItemDto> Create_PickListItemDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        // If the options carry a converter for PickListItemDto, the type info built for that
        // converter is used. In that case the object description below, including its property
        // list and direct writer, is never built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.PickListItemDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.PickListItemDto> jsonTypeInfo))
        {
            // ObjectCreator uses the parameterless constructor, so reading JSON creates an empty
            // DTO and fills it through the setters. PropertyMetadataInitializer ignores its
            // argument and builds the seven descriptors from the captured options only when they
            // are first needed. The empty polymorphism options configure no derived types, so only
            // PickListItemDto itself is described.
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.PickListItemDto>
            {
                ObjectCreator = () => new global::Galtaro.Data.Dto.Inventory.PickListItemDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => PickListItemDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = PickListItemDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Inventory.PickListItemDto>(options, objectInfo);
            // Leaving the type's NumberHandling unset means the options' number rule governs this
            // type, for instance whether quoted numbers are accepted for the decimal quantities.
            jsonTypeInfo.NumberHandling = default;
        }

        // Assigned on both branches, so whichever path produced the info, it records this context
        // as the resolver it came from.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Describes the seven members of PickListItemDto in the order the direct writer emits them:
    /// two ints, two strings and three decimals. Each entry follows the pattern explained for the
    /// move request.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PickListItemDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Seven slots, one per member, all filled before return; adding a DTO property means
        // growing this count and adding an entry.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).ProductId,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).ProductId = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ProductId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        });
        // Sku is typed string and has no ignore condition here, so a null Sku is kept unless the
        // options' default ignore condition drops nulls.
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).Sku,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).Sku = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Sku",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto).GetProperty("Sku", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        });
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // ProductName is handled like Sku, with the same rule for null values.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).ProductName,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).ProductName = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ProductName",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto).GetProperty("ProductName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        });
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).ProductTypeId,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).ProductTypeId = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ProductTypeId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto).GetProperty("ProductTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        });
        // The three quantities are typed decimal, so values pass through as decimal without
        // conversion to double.
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).RequiredQuantity,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).RequiredQuantity = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "RequiredQuantity",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto).GetProperty("RequiredQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(decimal), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        });
        // OnHandQuantity is described exactly like RequiredQuantity, and its array position keeps
        // it second of the three quantities.
        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).OnHandQuantity,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).OnHandQuantity = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "OnHandQuantity",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto).GetProperty("OnHandQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(decimal), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        });
        // ShortQuantity is read and written like the other two quantities. Nothing here derives it
        // from them, so the JSON carries whatever value the DTO holds.
        properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).ShortQuantity,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.PickListItemDto)obj).ShortQuantity = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ShortQuantity",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto).GetProperty("ShortQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(decimal), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        });

        return properties;
    }

    /// <summary>
    /// Direct writer for PickListItemDto. It emits all seven members in descriptor order, using the
    /// names in the PropName_ fields. Ignore conditions and naming policy are not applied member by
    /// member here.
    /// </summary>
    private void PickListItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Inventory.PickListItemDto? value)
    {
        // A null item becomes JSON null on its own, with no object braces, matching the
        // move-request writer.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_productId, value.ProductId);
        // A null Sku or ProductName is written as the JSON literal null rather than skipped, so on
        // this path the object carries all seven members every time.
        writer.WriteString(PropName_sku, value.Sku);
        writer.WriteString(PropName_productName, value.ProductName);
        writer.WriteNumber(PropName_productTypeId, value.ProductTypeId);
        // The decimal overload writes a bare JSON number, so a required quantity of 12.5 appears
        // as 12.5 and not as a quoted string.
        writer.WriteNumber(PropName_requiredQuantity, value.RequiredQuantity);
        writer.WriteNumber(PropName_onHandQuantity, value.OnHandQuantity);
        writer.WriteNumber(PropName_shortQuantity, value.ShortQuantity);
        // Closes the object. Every WriteStartObject in these handlers is paired with
        // WriteEndObject on the non-null path, which keeps the writer's depth balanced for any
        // enclosing array or object.
        writer.WriteEndObject();
    }
    /// <inheritdoc/>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto> RecordScanRequestDto
    {
        // Same fetch-and-cache pattern as PickListItemDto, stored in _RecordScanRequestDto.
        get =>
            _RecordScanRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto));
    }

    /// <summary>
    /// Follows the PickListItemDto pattern: a converter registered in the options wins. Otherwise
    /// the method builds object metadata from the parameterless constructor,
    /// RecordScanRequestDtoPropInit and RecordScanRequestDtoSerializeHandler.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto> Create_RecordScanRequestDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto>
            {
                // Reading JSON creates an empty RecordScanRequestDto first and then assigns
                // members through the descriptors from RecordScanRequestDtoPropInit, which runs
                // lazily with the captured options.
                ObjectCreator = () => new global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => RecordScanRequestDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = RecordScanRequestDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto>(options, objectInfo);
            // As for PickListItemDto, no type-level number rule is set, so the options decide how
            // numbers in a scan request are read and written.
            jsonTypeInfo.NumberHandling = default;
        }

        // Assigned after either branch, so converter-based and object-based infos both record this
        // context as their source.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
