#pragma warning disable CS0219, CS0162, IL2026, IL3050
namespace Galtaro.Api.Client.Serialization
{
    public partial class ActionQueuesJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ActionQueueActionSummaryDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var info = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[10];
            info[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)
            });
            info[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).ActionKey,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).ActionKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ActionKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto).GetProperty("ActionKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)
            });
            info[1].IsGetNullable = false;
            info[1].IsSetNullable = false;
            info[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).Label,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).Label = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Label",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto).GetProperty("Label", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)
            });
            info[2].IsGetNullable = false;
            info[2].IsSetNullable = false;
            info[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).Glyph,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).Glyph = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Glyph",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto).GetProperty("Glyph", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)
            });
            info[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).DefaultEffect,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).DefaultEffect = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DefaultEffect",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto).GetProperty("DefaultEffect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum), global::System.Type.EmptyTypes, null)
            });
            info[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).SupportsNote,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).SupportsNote = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "SupportsNote",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto).GetProperty("SupportsNote", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)
            });
            info[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).NotePrompt,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).NotePrompt = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "NotePrompt",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto).GetProperty("NotePrompt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)
            });
            info[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).ClientBehavior,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).ClientBehavior = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ClientBehavior",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto).GetProperty("ClientBehavior", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum), global::System.Type.EmptyTypes, null)
            });
            info[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).MessageTemplateId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).MessageTemplateId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "MessageTemplateId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto).GetProperty("MessageTemplateId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int?), global::System.Type.EmptyTypes, null)
            });
            info[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeDto>>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).Outcomes,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto)obj).Outcomes = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Outcomes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto).GetProperty("Outcomes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeDto>), global::System.Type.EmptyTypes, null)
            });
            info[9].IsGetNullable = false;
            info[9].IsSetNullable = false;
            return info;
        }

        private void ActionQueueActionSummaryDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto? value)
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
            writer.WriteString(PropName_glyph, value.Glyph);
            writer.WritePropertyName(PropName_defaultEffect);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.DefaultEffect, ActionQueueEffectEnum);
            writer.WriteBoolean(PropName_supportsNote, value.SupportsNote);
            writer.WriteString(PropName_notePrompt, value.NotePrompt);
            writer.WritePropertyName(PropName_clientBehavior);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ClientBehavior, ActionQueueClientBehaviorEnum);
            writer.WritePropertyName(PropName_messageTemplateId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.MessageTemplateId, NullableInt32);
            writer.WritePropertyName(PropName_outcomes);
            ListActionQueueOutcomeDtoSerializeHandler(writer, value.Outcomes);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload> ActionQueueChangedPayload
            => _ActionQueueChangedPayload ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload));
    }
}
#pragma warning restore CS0219, CS0162, IL2026, IL3050
