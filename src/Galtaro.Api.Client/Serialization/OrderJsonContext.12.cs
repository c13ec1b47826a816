/*
 * Supplies System.Text.Json metadata and direct-write serializers for NewOrderRequestDto and
 * OrderCategoryDto, and lazily cached type info for OrderCommissionDto and OrderCategoryDto. The
 * property initializers describe each member with typed getters and setters, which the serializer
 * uses for reading JSON and for writing whenever the direct handler is not used. The serialize
 * handlers skip that metadata and write each member straight to a Utf8JsonWriter, using the
 * PropName_ encoded names and the NullableInt32 and NullableDateOnly type infos held by the
 * context. Create_OrderCategoryDto ties its initializer and handler into one JsonTypeInfo, unless
 * the options already carry a custom converter for that type. Deserialization builds the object
 * first and then assigns each property through its setter.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Orders;

namespace Galtaro.Api.Client.Serialization;

public partial class OrderJsonContext : JsonSerializerContext
{
    /// <summary>
    /// Builds the six member descriptions for NewOrderRequestDto against the given options; the
    /// slot order matches the order in which NewOrderRequestDtoSerializeHandler writes the members.
    /// </summary>
    private static JsonPropertyInfo[] NewOrderRequestDtoPropInit(JsonSerializerOptions options)
    {
        // The length must equal the number of slots filled below, because any slot left unfilled
        // would stay null in the returned array.
        JsonPropertyInfo[] properties = new JsonPropertyInfo[6];

        // Converter null makes the int converter come from the options, and JsonPropertyName null
        // leaves the JSON name to be derived from "EntityId" and the options' naming policy; the
        // attribute provider reflects the property only when attributes are actually requested.
        var entityIdProperty = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(NewOrderRequestDto),
            Converter = null,
            Getter = static obj => ((NewOrderRequestDto)obj).EntityId,
            Setter = static (obj, value) => ((NewOrderRequestDto)obj).EntityId = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "EntityId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(NewOrderRequestDto).GetProperty(
                "EntityId",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                typeof(int),
                Type.EmptyTypes,
                null),
        };
        // Binds the description to these options, so the resulting property info is tied to this
        // options instance.
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, entityIdProperty);

        var companyIdProperty = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(NewOrderRequestDto),
            Converter = null,
            Getter = static obj => ((NewOrderRequestDto)obj).CompanyId,
            Setter = static (obj, value) => ((NewOrderRequestDto)obj).CompanyId = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "CompanyId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(NewOrderRequestDto).GetProperty(
                "CompanyId",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                typeof(int),
                Type.EmptyTypes,
                null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, companyIdProperty);

        // A nullable int, so a JSON null reads back as null instead of failing as it would for the
        // non-nullable EntityId and CompanyId.
        var orderTypeIdProperty = new JsonPropertyInfoValues<int?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(NewOrderRequestDto),
            Converter = null,
            Getter = static obj => ((NewOrderRequestDto)obj).OrderTypeId,
            Setter = static (obj, value) => ((NewOrderRequestDto)obj).OrderTypeId = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "OrderTypeId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(NewOrderRequestDto).GetProperty(
                "OrderTypeId",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                typeof(int?),
                Type.EmptyTypes,
                null),
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, orderTypeIdProperty);

        var eventIdProperty = new JsonPropertyInfoValues<int?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(NewOrderRequestDto),
            Converter = null,
            Getter = static obj => ((NewOrderRequestDto)obj).EventId,
            Setter = static (obj, value) => ((NewOrderRequestDto)obj).EventId = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "EventId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(NewOrderRequestDto).GetProperty(
                "EventId",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                typeof(int?),
                Type.EmptyTypes,
                null),
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, eventIdProperty);

        // Uses the built-in DateOnly handling, which reads and writes the ISO form such as
        // "2024-03-01"; null stays null.
        var orderDateProperty = new JsonPropertyInfoValues<DateOnly?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(NewOrderRequestDto),
            Converter = null,
            Getter = static obj => ((NewOrderRequestDto)obj).OrderDate,
            Setter = static (obj, value) => ((NewOrderRequestDto)obj).OrderDate = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "OrderDate",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(NewOrderRequestDto).GetProperty(
                "OrderDate",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                typeof(DateOnly?),
                Type.EmptyTypes,
                null),
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, orderDateProperty);

        // Last of the six entries; adding a member means growing the array above and adding a
        // matching write in the handler.
        var selectedResourceEntityIdProperty = new JsonPropertyInfoValues<int?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(NewOrderRequestDto),
            Converter = null,
            Getter = static obj => ((NewOrderRequestDto)obj).SelectedResourceEntityId,
            Setter = static (obj, value) => ((NewOrderRequestDto)obj).SelectedResourceEntityId = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "SelectedResourceEntityId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(NewOrderRequestDto).GetProperty(
                "SelectedResourceEntityId",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                typeof(int?),
                Type.EmptyTypes,
                null),
        };
        properties[5] = JsonMetadataServices.CreatePropertyInfo(options, selectedResourceEntityIdProperty);

        return properties;
    }

    /// <summary>
    /// Writes NewOrderRequestDto without going through property metadata; a null instance becomes
    /// the JSON literal null, and every member is always written, including nullable ones that hold
    /// no value.
    /// </summary>
    private void NewOrderRequestDtoSerializeHandler(Utf8JsonWriter writer, NewOrderRequestDto? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // Non-nullable ints are written inline, so EntityId 42 becomes a number property with
        // value 42.
        writer.WriteNumber(PropName_entityId, value.EntityId);
        writer.WriteNumber(PropName_companyId, value.CompanyId);
        // The property name must be written first because the Serialize call below emits only the
        // value.
        writer.WritePropertyName(PropName_orderTypeId);
        // Delegating to the nullable int type info writes 7 for a value of 7 and null for no
        // value, rather than leaving the member out.
        JsonSerializer.Serialize(writer, value.OrderTypeId, NullableInt32);
        writer.WritePropertyName(PropName_eventId);
        JsonSerializer.Serialize(writer, value.EventId, NullableInt32);
        writer.WritePropertyName(PropName_orderDate);
        // The nullable DateOnly type info writes a date string or null with the same rule as the
        // nullable ints.
        JsonSerializer.Serialize(writer, value.OrderDate, NullableDateOnly);
        writer.WritePropertyName(PropName_selectedResourceEntityId);
        JsonSerializer.Serialize(writer, value.SelectedResourceEntityId, NullableInt32);
        writer.WriteEndObject();
    }

    /// <summary>
    /// The first access resolves the type info through Options and casts it to the typed form;
    /// later accesses reuse the cached field.
    /// </summary>
    public JsonTypeInfo<Galtaro.Data.Dto.Orders.OrderCommissionDto> OrderCommissionDto =>
        _OrderCommissionDto ??= (JsonTypeInfo<Galtaro.Data.Dto.Orders.OrderCommissionDto>)Options.GetTypeInfo(
            typeof(Galtaro.Data.Dto.Orders.OrderCommissionDto));

    public JsonTypeInfo<Galtaro.Data.Dto.Orders.OrderCategoryDto> OrderCategoryDto =>
        _OrderCategoryDto ??= (JsonTypeInfo<Galtaro.Data.Dto.Orders.OrderCategoryDto>)Options.GetTypeInfo(
            typeof(Galtaro.Data.Dto.Orders.OrderCategoryDto));

    /// <summary>
    /// Builds the JsonTypeInfo for OrderCategoryDto, preferring a custom converter registered in
    /// the options, in which case the object description below is skipped entirely.
    /// </summary>
    private JsonTypeInfo<Galtaro.Data.Dto.Orders.OrderCategoryDto> Create_OrderCategoryDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<Galtaro.Data.Dto.Orders.OrderCategoryDto>(
                options,
                out JsonTypeInfo<Galtaro.Data.Dto.Orders.OrderCategoryDto> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<Galtaro.Data.Dto.Orders.OrderCategoryDto>
            {
                ObjectCreator = static () => new Galtaro.Data.Dto.Orders.OrderCategoryDto(),
                PropertyMetadataInitializer = _ => OrderCategoryDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Orders.OrderCategoryDto).GetConstructor(
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                    null,
                    Type.EmptyTypes,
                    null),
                SerializeHandler = OrderCategoryDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // Default number handling adds no type-level rule, so numbers follow the options and
            // property settings.
            jsonTypeInfo.NumberHandling = default;
        }

        // Set on both branches, so even converter-based type info is reported as coming from this
        // context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Describes the Id and Name members of OrderCategoryDto in the same order as
    /// OrderCategoryDtoSerializeHandler writes them.
    /// </summary>
    private static JsonPropertyInfo[] OrderCategoryDtoPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

        var idProperty = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Orders.OrderCategoryDto),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Orders.OrderCategoryDto)obj).Id,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Orders.OrderCategoryDto)obj).Id = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Orders.OrderCategoryDto).GetProperty(
                "Id",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                typeof(int),
                Type.EmptyTypes,
                null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, idProperty);

        // Name is a string, so a JSON null sets it to null and a missing property leaves the value
        // the constructor gave it.
        var nameProperty = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Orders.OrderCategoryDto),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Orders.OrderCategoryDto)obj).Name,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Orders.OrderCategoryDto)obj).Name = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Orders.OrderCategoryDto).GetProperty(
                "Name",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                typeof(string),
                Type.EmptyTypes,
                null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, nameProperty);

        return properties;
    }

    /// <summary>
    /// Writes an OrderCategoryDto as an object with two members, or the literal null when the
    /// instance is null.
    /// </summary>
    private void OrderCategoryDtoSerializeHandler(Utf8JsonWriter writer, Galtaro.Data.Dto.Orders.OrderCategoryDto? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_id, value.Id);
        // When Name is null this writes the name followed by a JSON null instead of omitting the
        // member.
        writer.WriteString(PropName_name, value.Name);
        writer.WriteEndObject();
    }
}
