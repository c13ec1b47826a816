/*
 * Describes how EventPlanAdminDto is turned into JSON and back, and gives cached access to the
 * metadata for EventPlanItemAdminDto. EventPlanAdminDtoPropInit builds one property descriptor per
 * DTO member, with strongly typed getter and setter delegates. The serializer uses these
 * descriptors for general reads and writes. EventPlanAdminDtoSerializeHandler is a direct writer
 * that emits the same members in the same order without going through those descriptors. For the
 * Items list, it hands off to ListEventPlanItemAdminDtoSerializeHandler, so the nested list
 * follows that handler's rules.
 */
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Api.Client.Serialization;

partial class LookupAdminJsonContext
{
    /// <summary>
    /// The first access resolves the metadata through Options.GetTypeInfo and casts it to the typed
    /// form; later accesses return the stored field. The ??= takes no lock, so two threads that
    /// arrive together can both resolve it, and whichever assignment comes last is kept.
    /// </summary>
    public JsonTypeInfo<EventPlanItemAdminDto> EventPlanItemAdminDto => _EventPlanItemAdminDto ??= (JsonTypeInfo<EventPlanItemAdminDto>)Options.GetTypeInfo(typeof(EventPlanItemAdminDto));

    /// <summary>
    /// Returns nine descriptors in declaration order: Id, Name, Description, EventPlanTypeId,
    /// EventPlanTypeName, EntityFilterId, EntityFilterName, Items and ItemCount. Each getter and
    /// setter casts the boxed object to EventPlanAdminDto, so reads and writes avoid reflection.
    /// AttributeProviderFactory is reflection-based, but it is only a factory, looked up by name,
    /// type and no index parameters, and is called only when attributes are needed.
    /// JsonPropertyName is null everywhere, so the JSON name comes from PropertyName and the
    /// options' naming policy.
    /// </summary>
    private static JsonPropertyInfo[] EventPlanAdminDtoPropInit(JsonSerializerOptions options)
    {
        // Only Name, Description and Items are wrapped in NotNullable. EventPlanTypeName and
        // EntityFilterName are left nullable even though they are strings too. To change
        // nullability, add or remove the wrapper on that entry instead of editing the values
        // inside it.
        return [
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<int>
            {
                IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(EventPlanAdminDto), Converter = null, Getter = static obj => ((EventPlanAdminDto)obj).Id, Setter = static (obj, value) => ((EventPlanAdminDto)obj).Id = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "Id", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(EventPlanAdminDto).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            }),
            NotNullable(JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(EventPlanAdminDto), Converter = null, Getter = static obj => ((EventPlanAdminDto)obj).Name, Setter = static (obj, value) => ((EventPlanAdminDto)obj).Name = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "Name", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(EventPlanAdminDto).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            })),
            NotNullable(JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(EventPlanAdminDto), Converter = null, Getter = static obj => ((EventPlanAdminDto)obj).Description, Setter = static (obj, value) => ((EventPlanAdminDto)obj).Description = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "Description", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(EventPlanAdminDto).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            })),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<int>
            {
                IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(EventPlanAdminDto), Converter = null, Getter = static obj => ((EventPlanAdminDto)obj).EventPlanTypeId, Setter = static (obj, value) => ((EventPlanAdminDto)obj).EventPlanTypeId = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "EventPlanTypeId", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(EventPlanAdminDto).GetProperty("EventPlanTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(EventPlanAdminDto), Converter = null, Getter = static obj => ((EventPlanAdminDto)obj).EventPlanTypeName, Setter = static (obj, value) => ((EventPlanAdminDto)obj).EventPlanTypeName = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "EventPlanTypeName", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(EventPlanAdminDto).GetProperty("EventPlanTypeName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<int>
            {
                IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(EventPlanAdminDto), Converter = null, Getter = static obj => ((EventPlanAdminDto)obj).EntityFilterId, Setter = static (obj, value) => ((EventPlanAdminDto)obj).EntityFilterId = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "EntityFilterId", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(EventPlanAdminDto).GetProperty("EntityFilterId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(EventPlanAdminDto), Converter = null, Getter = static obj => ((EventPlanAdminDto)obj).EntityFilterName, Setter = static (obj, value) => ((EventPlanAdminDto)obj).EntityFilterName = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "EntityFilterName", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(EventPlanAdminDto).GetProperty("EntityFilterName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            }),
            NotNullable(JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<List<EventPlanItemAdminDto>>
            {
                IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(EventPlanAdminDto), Converter = null, Getter = static obj => ((EventPlanAdminDto)obj).Items, Setter = static (obj, value) => ((EventPlanAdminDto)obj).Items = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "Items", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(EventPlanAdminDto).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(List<EventPlanItemAdminDto>), global::System.Array.Empty<global::System.Type>(), null),
            })),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<int>
            {
                IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType = typeof(EventPlanAdminDto), Converter = null, Getter = static obj => ((EventPlanAdminDto)obj).ItemCount, Setter = static (obj, value) => ((EventPlanAdminDto)obj).ItemCount = value, IgnoreCondition = null, HasJsonInclude = false, IsExtensionData = false, NumberHandling = null, PropertyName = "ItemCount", JsonPropertyName = null, AttributeProviderFactory = static () => typeof(EventPlanAdminDto).GetProperty("ItemCount", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            }),
        ];

        // A static local helper that changes the descriptor it is given and returns that same
        // instance. This lets it wrap a CreatePropertyInfo call directly inside the collection
        // expression.
        static JsonPropertyInfo NotNullable(JsonPropertyInfo info)
        {
            // Marks the getter result as non-null. When the options enforce nullable annotations,
            // serializing a null value for this member raises an error instead of writing null.
            info.IsGetNullable = false;
            // Marks the setter as non-null. With nullable annotations enforced, a JSON null for
            // this member is rejected during deserialization instead of being assigned.
            info.IsSetNullable = false;
            return info;
        }
    }

    /// <summary>
    /// This writer does not read the descriptors above, so a member added to or removed from
    /// PropInit must also be added to or removed from this method. Otherwise this direct path and
    /// the descriptor path will produce different JSON.
    /// </summary>
    private void EventPlanAdminDtoSerializeHandler(Utf8JsonWriter writer, EventPlanAdminDto? value)
    {
        // A null DTO becomes a single JSON null token, not an empty object. The early return stops
        // any member access on the null reference.
        if (value == null) { writer.WriteNullValue(); return; }
        // Opens the object. Every path after the null check must reach WriteEndObject, or the
        // writer is left inside an unfinished object.
        writer.WriteStartObject();
        // Property names come from the PropName_ fields, not from literal strings. Those fields
        // decide the spelling on the wire.
        writer.WriteNumber(PropName_id, value.Id);
        // This goes through WriteString, which writes a null string as JSON null, so the
        // NotNullable marking on Name is not enforced here.
        writer.WriteString(PropName_name, value.Name);
        writer.WriteString(PropName_description, value.Description);
        writer.WriteNumber(PropName_eventPlanTypeId, value.EventPlanTypeId);
        // EventPlanTypeName and EntityFilterName are written the same way as Name. On this path,
        // nullable and non-nullable strings look identical.
        writer.WriteString(PropName_eventPlanTypeName, value.EventPlanTypeName);
        writer.WriteNumber(PropName_entityFilterId, value.EntityFilterId);
        writer.WriteString(PropName_entityFilterName, value.EntityFilterName);
        // The name is written separately because the list handler writes only the value.
        // Utf8JsonWriter needs exactly one value after a property name, so that handler must write
        // exactly one value, whether an array or null.
        writer.WritePropertyName(PropName_items);
        // Each element goes through the nested handler for EventPlanItemAdminDto, so changes to
        // the item layout appear here without any change to this method.
        ListEventPlanItemAdminDtoSerializeHandler(writer, value.Items);
        // ItemCount is written from its own property, not from Items.Count. Nothing here checks
        // that the two agree; for example, three items with ItemCount 5 are written exactly as
        // given.
        writer.WriteNumber(PropName_itemCount, value.ItemCount);
        // Closes the object opened before Id, which completes one JSON object for each non-null
        // DTO.
        writer.WriteEndObject();
    }
}
