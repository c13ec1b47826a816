/*
 * Supplies System.Text.Json metadata for two messaging DTOs without runtime reflection. For the
 * recipient result DTO it builds a five-entry property table with typed getters and setters, plus
 * a direct writer that emits the same five values straight to a Utf8JsonWriter. For the send
 * request DTO it lazily resolves a typed JsonTypeInfo through Options and caches it in a field.
 * Building that metadata prefers a runtime custom converter when the options supply one; otherwise
 * it assembles object metadata from a parameterless constructor, a deferred property initializer
 * and a serialize handler. Both branches end by stamping this context as the originating resolver.
 */
#pragma warning disable CS0612, CS1591

using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization;

public partial class MessagingJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Returns the property table in the order ContactId, Contact, Channel, Sent, SkippedReason,
    /// and metadata-based reading and writing follow that array order. Each getter and setter casts
    /// the boxed object to the DTO and touches the property directly. Reflection runs only if
    /// AttributeProviderFactory is later invoked to fetch the property's attributes.
    /// </summary>
    private static JsonPropertyInfo[] EntitySendMessageRecipientResultDtoPropInit(JsonSerializerOptions options)
    {
        // The size must equal the number of assignments below: five. Adding a DTO property means
        // enlarging this array and adding a matching entry.
        var properties = new JsonPropertyInfo[5];
        var info0 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto)obj).ContactId,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto)obj).ContactId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ContactId",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto).GetProperty("ContactId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };
        // With Converter left null, the int converter is taken from the options passed in, so
        // number settings on those options still apply.
        properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto)obj).Contact!,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto)obj).Contact = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Contact",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto).GetProperty("Contact", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        // The Contact entry is built first, and only then are its nullability flags changed on the
        // result.
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // These two flags mark Contact as non-nullable. When the options respect nullable
        // annotations, writing or reading a null Contact raises an error instead of passing null
        // through.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        // Channel is typed as SendChannelEnum, so its JSON form, number or name, depends on the
        // converter the options resolve for that enum.
        var info2 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Messaging.SendChannelEnum>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto)obj).Channel,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto)obj).Channel = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Channel",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto).GetProperty("Channel", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.Messaging.SendChannelEnum), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Messaging.SendChannelEnum>(options, info2);
        var info3 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto)obj).Sent,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto)obj).Sent = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Sent",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto).GetProperty("Sent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);
        var info4 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto)obj).SkippedReason!,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto)obj).SkippedReason = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SkippedReason",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto).GetProperty("SkippedReason", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        // SkippedReason has no nullability flags set, so unlike Contact it may be null in both
        // directions.
        properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);
        // The caller receives the array and reuses it as the type's property list.
        return properties;
    }
    /// <summary>
    /// Writes the result DTO directly, without walking the property table. Its field order and
    /// value handling must be kept in step with EntitySendMessageRecipientResultDtoPropInit when
    /// either one changes.
    /// </summary>
    private void EntitySendMessageRecipientResultDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto? value)
    {
        // A null DTO becomes a JSON null token rather than an empty object.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteNumber(PropName_contactId, value.ContactId);
        // WriteString writes a JSON null when Contact is null, so this path does not enforce the
        // non-nullable flags set above.
        writer.WriteString(PropName_contact, value.Contact);
        // Serialize writes only a value, so the property name has to be written first or the
        // object would be malformed.
        writer.WritePropertyName(PropName_channel);
        // Passing this context's SendChannelEnum type info routes the enum through the same
        // converter the metadata path uses. Both paths therefore agree on the enum's format.
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.Channel, this.SendChannelEnum);
        writer.WriteBoolean(PropName_sent, value.Sent);
        // A null SkippedReason is written as a JSON null, not omitted.
        writer.WriteString(PropName_skippedReason, value.SkippedReason);
        writer.WriteEndObject();
    }

    /// <summary>
    /// On first access the type info is resolved through Options and kept in the backing field, and
    /// later reads return the cached instance. The cast assumes Options produces a typed info for
    /// this DTO.
    /// </summary>
    public JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto> EntitySendMessageRequestDto => _EntitySendMessageRequestDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto));

    /// <summary>
    /// Builds the request DTO's metadata for the given options. Options.GetTypeInfo above may reach
    /// this method when it resolves the type.
    /// </summary>
    private JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto> Create_EntitySendMessageRequestDto(JsonSerializerOptions options)
    {
        // A converter for this type registered on the options at runtime takes precedence, and the
        // object metadata below is then skipped entirely.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto>? jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto>
            {
                // Deserialization creates instances through the public parameterless constructor
                // and then fills their properties.
                ObjectCreator = static () => new global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => EntitySendMessageRequestDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = EntitySendMessageRequestDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto>(options, objectInfo);
            // A null here means number handling for this type falls back to what the options
            // specify.
            jsonTypeInfo.NumberHandling = null;
        }
        // This is set on both branches, including the custom converter one, so the returned info
        // always records this context as its source.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
#pragma warning restore CS0612, CS1591
