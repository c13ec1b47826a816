/*
 * Supplies System.Text.Json metadata and a fast-path writer for the bulk-send request DTO, so the
 * type can be serialized from precomputed metadata rather than reflection-based discovery. The
 * public property lazily fetches and caches the type info through Options.
 * Create_BulkSendMessageRequestDto either uses a runtime custom converter registered for the type,
 * or builds object metadata whose property list comes from BulkSendMessageRequestDtoPropInit and
 * whose direct writer is BulkSendMessageRequestDtoSerializeHandler. That writer emits the six
 * members in a fixed order, delegating nested values to other type infos and handlers of this
 * context. A matching cached getter is declared for the bulk-send result DTO.
 */
namespace Galtaro.Api.Client.Serialization;

using Galtaro.Api.Client.Areas.Messaging;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;


/// <summary>
/// Source-generated <see cref="JsonSerializerContext"/> for the client SDK models and
/// their nested types.
/// </summary>
public partial class MessagingJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Only the first read asks Options for the type info and stores it in the backing field; later
    /// reads return the stored instance without another lookup.
    /// </summary>
    public JsonTypeInfo<Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto> BulkSendMessageRequestDto
    {
        get
        {
            // The cast assumes Options returns the generic typed info for this exact type, which
            // holds when this context resolves it.
            return _BulkSendMessageRequestDto ?? (_BulkSendMessageRequestDto = (JsonTypeInfo<Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto>)Options.GetTypeInfo(typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)));
        }
    }

    /// <summary>
    /// When the options already hold a custom converter for this type,
    /// TryGetTypeInfoForRuntimeCustomConverter returns info built around that converter, and none
    /// of the object metadata below is created.
    /// </summary>
    private JsonTypeInfo<Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto> Create_BulkSendMessageRequestDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto>(options, out JsonTypeInfo<Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto> jsonTypeInfo))
        {
            // Instances are made with the parameterless constructor, and the property list is
            // built only when first needed, not while this method runs.
            JsonObjectInfoValues<Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto> objectInfo = new JsonObjectInfoValues<Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto>
            {
                ObjectCreator = () => new Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => BulkSendMessageRequestDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Array.Empty<Type>(), null),
                SerializeHandler = BulkSendMessageRequestDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };

            // Number handling is then reset to default, so the type adds no special number
            // handling of its own.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto>(options, objectInfo);
            jsonTypeInfo.NumberHandling = default;
        }

        // Both branches mark this context as the resolver that produced the info, including the
        // converter-based one.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Builds one property descriptor per serialized member; the order of the array is the order in
    /// which the metadata lists the properties. JsonPropertyName is null throughout, so each JSON
    /// name is derived from the CLR PropertyName under the options' naming policy.
    /// </summary>
    private static JsonPropertyInfo[] BulkSendMessageRequestDtoPropInit(JsonSerializerOptions options) {
        // The size must equal the number of slots filled below; adding a member means raising this
        // count and appending another descriptor.
        var properties = new JsonPropertyInfo[6];
        // TemplateId is a nullable int, so a missing template is represented as JSON null rather
        // than zero.
        var info0 = new JsonPropertyInfoValues<int?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).TemplateId,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).TemplateId = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "TemplateId",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto).GetProperty("TemplateId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int?), Array.Empty<Type>(), null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
        // AdHocBody is a string with no converter override, so the options' default string
        // handling applies.
        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).AdHocBody,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).AdHocBody = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "AdHocBody",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto).GetProperty("AdHocBody", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
        // Converter is null, so whether this nullable enum is written as a number or a name
        // depends on the converters configured in the options.
        var info2 = new JsonPropertyInfoValues<Galtaro.Data.Dto.MessageTemplates.TemplateCategory?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).AdHocCategory,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).AdHocCategory = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "AdHocCategory",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto).GetProperty("AdHocCategory", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Galtaro.Data.Dto.MessageTemplates.TemplateCategory?), Array.Empty<Type>(), null),
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
        // FromSmsNumber is a nullable int, read and written as a plain JSON number or null like
        // TemplateId.
        var info3 = new JsonPropertyInfoValues<int?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).FromSmsNumber,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).FromSmsNumber = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "FromSmsNumber",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto).GetProperty("FromSmsNumber", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int?), Array.Empty<Type>(), null),
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
        // EmailFrom is another nullable enum whose JSON form is likewise decided by the options'
        // converters.
        var info4 = new JsonPropertyInfoValues<Galtaro.Data.Dto.Messaging.EmailFromEnum?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).EmailFrom,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).EmailFrom = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "EmailFrom",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto).GetProperty("EmailFrom", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Galtaro.Data.Dto.Messaging.EmailFromEnum?), Array.Empty<Type>(), null),
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
        // Recipients is the only collection member; its element metadata comes from the list type
        // info of this context.
        var info5 = new JsonPropertyInfoValues<List<Galtaro.Data.Dto.Messaging.BulkSendRecipientDto>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).Recipients,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto)obj).Recipients = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Recipients",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto).GetProperty("Recipients", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(List<Galtaro.Data.Dto.Messaging.BulkSendRecipientDto>), Array.Empty<Type>(), null),
        };
        properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
        // Marking Recipients as non-nullable for both get and set means that, when the options
        // enforce nullable annotations, a null list causes an error on write or read instead of
        // being accepted.
        properties[5].IsGetNullable = false;
        properties[5].IsSetNullable = false;
        return properties;
    }

    /// <summary>
    /// Direct writer used in place of the generic property loop: every member is written on every
    /// call, with no ignore conditions checked.
    /// </summary>
    private void BulkSendMessageRequestDtoSerializeHandler(Utf8JsonWriter writer, Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto value)
    {
        // A null DTO produces the JSON literal null instead of an object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // Property names come from precomputed encoded fields of this context, so no naming policy
        // runs on this path.
        writer.WritePropertyName(PropName_templateId);
        // Routing the nullable int through its type info writes either the number or null; for
        // example TemplateId = 5 writes 5, while an unset value writes null.
        JsonSerializer.Serialize(writer, value.TemplateId, NullableInt32);
        // WriteString emits JSON null when AdHocBody is null, so the key is still present.
        writer.WriteString(PropName_adHocBody, value.AdHocBody);
        writer.WritePropertyName(PropName_adHocCategory);
        // The category goes through its nullable enum type info, so its representation matches the
        // metadata path.
        JsonSerializer.Serialize(writer, value.AdHocCategory, NullableTemplateCategory);
        writer.WritePropertyName(PropName_fromSmsNumber);
        JsonSerializer.Serialize(writer, value.FromSmsNumber, NullableInt32);
        writer.WritePropertyName(PropName_emailFrom);
        // EmailFrom is written the same way through its nullable enum type info.
        JsonSerializer.Serialize(writer, value.EmailFrom, NullableEmailFromEnum);
        writer.WritePropertyName(PropName_recipients);
        // The list is passed straight to its own serialize handler, skipping a metadata lookup per
        // call.
        ListBulkSendRecipientDtoSerializeHandler(writer, value.Recipients);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Follows the same pattern as the request getter: the first read fetches the result DTO's type
    /// info from Options and caches it for later reads.
    /// </summary>
    public JsonTypeInfo<Galtaro.Data.Dto.Messaging.BulkSendMessageResultDto> BulkSendMessageResultDto
    {
        get
        {
            return _BulkSendMessageResultDto ?? (_BulkSendMessageResultDto = (JsonTypeInfo<Galtaro.Data.Dto.Messaging.BulkSendMessageResultDto>)Options.GetTypeInfo(typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageResultDto)));
        }
    }
}
