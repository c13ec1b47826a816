/*
 * Supplies System.Text.Json metadata and direct writers for the action-queue DTOs, so they can be
 * serialized without reflection-based discovery. Each public property caches a JsonTypeInfo that
 * Options.GetTypeInfo returns on first use. Each Create_ method either takes type info built from
 * a custom converter registered at runtime or assembles object metadata from a parameterless
 * constructor, a property initializer and a serialize handler. The serialize handlers write
 * properties straight to a Utf8JsonWriter using shared PropName_ values. They hand enums, nullable
 * numbers and lists to other type infos or list handlers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.ActionQueues;

namespace Galtaro.Api.Client.Serialization;

public partial class ActionQueuesJsonContext
{
    /// <summary>
    /// Writes a descriptor as one JSON object with its properties in a fixed order. Strings go
    /// through WriteString, so a null Key, Label, Description, Glyph or NotePrompt is written as
    /// JSON null, not skipped.
    /// </summary>
    private void ActionQueueActionDescriptorDtoSerializeHandler(Utf8JsonWriter writer, ActionQueueActionDescriptorDto? value)
    {
        // A null descriptor becomes a bare JSON null. A caller that has already written a property
        // name or array slot still gets a valid value token.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteString(PropName_key, value.Key);
        writer.WriteString(PropName_label, value.Label);
        writer.WriteString(PropName_description, value.Description);
        writer.WriteString(PropName_glyph, value.Glyph);
        // WritePropertyName comes first because JsonSerializer.Serialize writes only a value. The
        // enum's textual or numeric form depends on the converter behind the ActionQueueEffectEnum
        // type info.
        writer.WritePropertyName(PropName_defaultEffect);
        JsonSerializer.Serialize(writer, value.DefaultEffect, ActionQueueEffectEnum);
        writer.WriteBoolean(PropName_supportsOutcomes, value.SupportsOutcomes);
        writer.WriteBoolean(PropName_supportsNote, value.SupportsNote);
        writer.WriteString(PropName_notePrompt, value.NotePrompt);
        writer.WritePropertyName(PropName_clientBehavior);
        JsonSerializer.Serialize(writer, value.ClientBehavior, ActionQueueClientBehaviorEnum);
        writer.WriteBoolean(PropName_supportsTemplate, value.SupportsTemplate);
        writer.WritePropertyName(PropName_itemTypes);
        // ItemTypes is written through the list handler, which emits the JSON array for the enum
        // list.
        ListActionQueueItemTypeEnumSerializeHandler(writer, value.ItemTypes);
        writer.WriteEndObject();
    }

    /// <summary>
    /// The ??= caches the result of the first lookup in the backing field, so later reads reuse the
    /// same JsonTypeInfo instead of asking Options again.
    /// </summary>
    public JsonTypeInfo<ActionQueueActionDto> ActionQueueActionDto =>
        _ActionQueueActionDto ??= (JsonTypeInfo<ActionQueueActionDto>)Options.GetTypeInfo(typeof(ActionQueueActionDto));

    /// <summary>
    /// Builds ActionQueueActionDto metadata. If the options hold a custom converter for this type,
    /// TryGetTypeInfoForRuntimeCustomConverter supplies type info around it and the object metadata
    /// below is not built.
    /// </summary>
    private JsonTypeInfo<ActionQueueActionDto> Create_ActionQueueActionDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ActionQueueActionDto>(options, out JsonTypeInfo<ActionQueueActionDto>? jsonTypeInfo))
        {
            // ObjectCreator needs a parameterless constructor. Property metadata is produced
            // lazily through the initializer, and SerializeHandler gives a write path that skips
            // per-property metadata.
            JsonObjectInfoValues<ActionQueueActionDto> objectInfo = new JsonObjectInfoValues<ActionQueueActionDto>
            {
                ObjectCreator = () => new ActionQueueActionDto(),
                PropertyMetadataInitializer = _ => ActionQueueActionDtoPropInit(options),
                ConstructorAttributeProviderFactory = () => typeof(ActionQueueActionDto).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Array.Empty<Type>(), null),
                SerializeHandler = ActionQueueActionDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions()
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = default;
        }
        // Runs on both branches, so type info from the converter path is also tied to this
        // resolver.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Returns exactly seven property descriptions, one per DTO property, in the same order the
    /// serialize handler writes them. Each one has a null JsonPropertyName, so its JSON name comes
    /// from the CLR PropertyName under the options' naming policy. Each one has a null Converter,
    /// so the options' converter for the property type applies.
    /// </summary>
    private static JsonPropertyInfo[] ActionQueueActionDtoPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] props = new JsonPropertyInfo[7];

        // Id is a plain int with static getter and setter lambdas that cast the boxed owner to
        // ActionQueueActionDto.
        props[0] = JsonMetadataServices.CreatePropertyInfo(
            options,
            new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(ActionQueueActionDto),
                Converter = null,
                Getter = static obj => ((ActionQueueActionDto)obj).Id,
                Setter = static (obj, value) => ((ActionQueueActionDto)obj).Id = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(ActionQueueActionDto).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), Array.Empty<Type>(), null)
            });
        props[1] = JsonMetadataServices.CreatePropertyInfo(
            options,
            new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(ActionQueueActionDto),
                Converter = null,
                Getter = static obj => ((ActionQueueActionDto)obj).ActionKey,
                Setter = static (obj, value) => ((ActionQueueActionDto)obj).ActionKey = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ActionKey",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(ActionQueueActionDto).GetProperty("ActionKey", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null)
            });
        // ActionKey is marked non-nullable for reading and writing. The serializer's
        // nullable-annotation checks can then treat a null here as an error instead of passing it
        // through.
        props[1].IsGetNullable = false;
        props[1].IsSetNullable = false;

        // Label is declared string?, so unlike ActionKey it gets no non-nullable flags and null is
        // an ordinary value.
        props[2] = JsonMetadataServices.CreatePropertyInfo(
            options,
            new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(ActionQueueActionDto),
                Converter = null,
                Getter = static obj => ((ActionQueueActionDto)obj).Label,
                Setter = static (obj, value) => ((ActionQueueActionDto)obj).Label = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Label",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(ActionQueueActionDto).GetProperty("Label", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null)
            });
        props[3] = JsonMetadataServices.CreatePropertyInfo(
            options,
            new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(ActionQueueActionDto),
                Converter = null,
                Getter = static obj => ((ActionQueueActionDto)obj).SortOrder,
                Setter = static (obj, value) => ((ActionQueueActionDto)obj).SortOrder = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SortOrder",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(ActionQueueActionDto).GetProperty("SortOrder", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), Array.Empty<Type>(), null)
            });
        props[4] = JsonMetadataServices.CreatePropertyInfo(
            options,
            new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(ActionQueueActionDto),
                Converter = null,
                Getter = static obj => ((ActionQueueActionDto)obj).WritesHistory,
                Setter = static (obj, value) => ((ActionQueueActionDto)obj).WritesHistory = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "WritesHistory",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(ActionQueueActionDto).GetProperty("WritesHistory", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Array.Empty<Type>(), null)
            });
        // MessageTemplateId is int?, so JSON null maps to no template rather than to zero.
        props[5] = JsonMetadataServices.CreatePropertyInfo(
            options,
            new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(ActionQueueActionDto),
                Converter = null,
                Getter = static obj => ((ActionQueueActionDto)obj).MessageTemplateId,
                Setter = static (obj, value) => ((ActionQueueActionDto)obj).MessageTemplateId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MessageTemplateId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(ActionQueueActionDto).GetProperty("MessageTemplateId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int?), Array.Empty<Type>(), null)
            });
        // Outcomes is described as a whole List, so deserializing assigns a new list through the
        // setter.
        props[6] = JsonMetadataServices.CreatePropertyInfo(
            options,
            new JsonPropertyInfoValues<List<ActionQueueOutcomeDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(ActionQueueActionDto),
                Converter = null,
                Getter = static obj => ((ActionQueueActionDto)obj).Outcomes,
                Setter = static (obj, value) => ((ActionQueueActionDto)obj).Outcomes = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Outcomes",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(ActionQueueActionDto).GetProperty("Outcomes", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(List<ActionQueueOutcomeDto>), Array.Empty<Type>(), null)
            });
        // Outcomes is flagged non-nullable in both directions, like ActionKey, although the setter
        // itself would accept null.
        props[6].IsGetNullable = false;
        props[6].IsSetNullable = false;

        return props;
    }

    /// <summary>
    /// Writes ActionQueueActionDto directly as one object with its seven properties in the metadata
    /// order. Numbers and booleans use the writer's typed methods, and the nullable and list values
    /// are handed to their own type info or handler.
    /// </summary>
    private void ActionQueueActionDtoSerializeHandler(Utf8JsonWriter writer, ActionQueueActionDto? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_id, value.Id);
        writer.WriteString(PropName_actionKey, value.ActionKey);
        writer.WriteString(PropName_label, value.Label);
        writer.WriteNumber(PropName_sortOrder, value.SortOrder);
        writer.WriteBoolean(PropName_writesHistory, value.WritesHistory);
        writer.WritePropertyName(PropName_messageTemplateId);
        // Going through the NullableInt32 type info lets a missing template id be written as JSON
        // null. For example, MessageTemplateId 12 is written as 12, and null is written as null.
        JsonSerializer.Serialize(writer, value.MessageTemplateId, NullableInt32);
        writer.WritePropertyName(PropName_outcomes);
        // Outcomes is handed to the list handler, which writes each ActionQueueOutcomeDto as an
        // element of a JSON array.
        ListActionQueueOutcomeDtoSerializeHandler(writer, value.Outcomes);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Caches summary type info the same way as ActionQueueActionDto: it is looked up once through
    /// Options and reused afterwards.
    /// </summary>
    public JsonTypeInfo<ActionQueueActionSummaryDto> ActionQueueActionSummaryDto =>
        _ActionQueueActionSummaryDto ??= (JsonTypeInfo<ActionQueueActionSummaryDto>)Options.GetTypeInfo(typeof(ActionQueueActionSummaryDto));

    /// <summary>
    /// Follows the same steps as Create_ActionQueueActionDto: a runtime custom converter takes
    /// priority, and otherwise the metadata is built from a parameterless constructor, a property
    /// initializer and a serialize handler.
    /// </summary>
    private JsonTypeInfo<ActionQueueActionSummaryDto> Create_ActionQueueActionSummaryDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ActionQueueActionSummaryDto>(options, out JsonTypeInfo<ActionQueueActionSummaryDto>? jsonTypeInfo))
        {
            JsonObjectInfoValues<ActionQueueActionSummaryDto> objectInfo = new JsonObjectInfoValues<ActionQueueActionSummaryDto>
            {
                ObjectCreator = () => new ActionQueueActionSummaryDto(),
                PropertyMetadataInitializer = _ => ActionQueueActionSummaryDtoPropInit(options),
                ConstructorAttributeProviderFactory = () => typeof(ActionQueueActionSummaryDto).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Array.Empty<Type>(), null),
                SerializeHandler = ActionQueueActionSummaryDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions()
            };

            // CreateObjectInfo combines the supplied delegates with the options into the final
            // JsonTypeInfo for the summary type.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = default;
        }
        // As in the full action DTO, the originating resolver is set whichever branch produced the
        // type info.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
