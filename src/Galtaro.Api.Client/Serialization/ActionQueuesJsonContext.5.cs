/*
 * Builds System.Text.Json metadata for two action-queue DTOs. For ActionQueueChangedPayload,
 * Create_ActionQueueChangedPayload combines several pieces into one JsonTypeInfo: a four-argument
 * constructor delegate, property descriptions from ActionQueueChangedPayloadPropInit, constructor
 * parameter descriptions from ActionQueueChangedPayloadCtorParamInit, and a direct-write handler.
 * ActionQueueClaimDto is built the same way but through a parameterless constructor, and its
 * public property caches the resolved type info on first use. Constructor argument positions,
 * parameter names and property names must stay aligned across these methods, or deserialization
 * binds values to the wrong slots.
 */
using System.CodeDom.Compiler;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.ActionQueues;

namespace Galtaro.Api.Client.Serialization
{
    public partial class ActionQueuesJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns the type info for ActionQueueChangedPayload, assembling object metadata only
        /// when the check below yields nothing.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload> Create_ActionQueueChangedPayload(JsonSerializerOptions options)
        {
            // When this call returns true, jsonTypeInfo is already filled in and the whole
            // metadata block below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload>
                {
                    // There is no parameterless creator, so deserialization has to go through the
                    // four-argument constructor delegate on the next line.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload((int)args[0], (int)args[1], (global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum)args[2], (int)args[3]),
                    PropertyMetadataInitializer = _ => ActionQueueChangedPayloadPropInit(options),
                    ConstructorParameterMetadataInitializer = ActionQueueChangedPayloadCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, [typeof(int), typeof(int), typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum), typeof(int)], modifiers: null),
                    SerializeHandler = ActionQueueChangedPayloadSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Combines the options with the object description into the typed metadata.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload>(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }

            // Set on both branches, so type info obtained from the check above is also tagged with
            // this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the four public properties in the same order the handler writes them. Each
        /// entry pairs a getter with a setter that goes through a __set_ helper rather than a
        /// direct property assignment.
        /// </summary>
        private static JsonPropertyInfo[] ActionQueueChangedPayloadPropInit(JsonSerializerOptions options)
        {
            // The size is fixed at four, so adding a payload member means growing this array
            // together with its constructor parameter, creator argument and handler line.
            var properties = new JsonPropertyInfo[4];

            // No converter, ignore condition or number handling override is set, so the int uses
            // whatever the options provide. With JsonPropertyName null, the JSON name is derived
            // from PropertyName subject to any naming policy in the options.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload)obj).QueueId,
                Setter = static (obj, value) => __set_ActionQueueChangedPayload_QueueId((global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload)obj, value),
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "QueueId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload).GetProperty("QueueId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), [], null),
            };
            // Entry 0 is QueueId, matching constructor position 0 and the first value the handler
            // writes.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // SourceId has the same shape as QueueId: a plain public, non-virtual int with no
            // attribute overrides.
            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload)obj).SourceId,
                Setter = static (obj, value) => __set_ActionQueueChangedPayload_SourceId((global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload)obj, value),
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "SourceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload).GetProperty("SourceId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), [], null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            // Effect is the only non-int member, and its metadata is typed on the enum, so the
            // enum converter resolved from the options decides how it appears in JSON.
            var info2 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload)obj).Effect,
                Setter = static (obj, value) => __set_ActionQueueChangedPayload_Effect((global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload)obj, value),
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "Effect",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload).GetProperty("Effect", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum), [], null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum>(options, info2);

            var info3 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload)obj).UserId,
                Setter = static (obj, value) => __set_ActionQueueChangedPayload_UserId((global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload)obj, value),
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "UserId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload).GetProperty("UserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), [], null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            // The array order is the order the metadata path visits the properties.
            return properties;
        }

        /// <summary>
        /// Writes the payload as one JSON object in the order QueueId, SourceId, Effect, UserId.
        /// Property names come from the PropName_ members rather than literals here, so a rename
        /// must change those members too.
        /// </summary>
        private void ActionQueueChangedPayloadSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload value)
        {
            // A null payload becomes the JSON literal null rather than an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_queueId, value.QueueId);
            writer.WriteNumber(PropName_sourceId, value.SourceId);
            // The three ints are written directly, but Effect is delegated: its name is written
            // first and its value is then serialized through the context's ActionQueueEffectEnum
            // type info, so enum formatting follows that metadata instead of being fixed here.
            writer.WritePropertyName(PropName_effect);
            System.Text.Json.JsonSerializer.Serialize(writer, value.Effect, ActionQueueEffectEnum);
            writer.WriteNumber(PropName_userId, value.UserId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the constructor parameters. Each Name pairs a parameter with the property of
        /// the same name so incoming values reach the right argument, and Position fixes the index
        /// each value takes in args.
        /// </summary>
        private static JsonParameterInfoValues[] ActionQueueChangedPayloadCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // No parameter declares a default, and none is nullable because each one is an int
                // or the enum.
                Name = "QueueId",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "SourceId",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Effect",
                ParameterType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "UserId",
                ParameterType = typeof(int),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };

        /// <summary>
        /// Lazily resolves and caches the ActionQueueClaimDto metadata. The first read asks Options
        /// for it and stores the result, and later reads return the stored instance.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto> ActionQueueClaimDto
        {
            // Options.GetTypeInfo is used here instead of a direct Create_ActionQueueClaimDto
            // call, and the cast requires the result to be typed for ActionQueueClaimDto.
            get => _ActionQueueClaimDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto));
        }

        /// <summary>
        /// Follows the same structure as Create_ActionQueueChangedPayload, except that the DTO is
        /// created with its parameterless constructor, so no constructor parameter metadata is
        /// needed.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto> Create_ActionQueueClaimDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>
                {
                    // With a parameterless creator, deserialization instantiates the object first
                    // and then assigns properties, which is why the parameterized creator and
                    // parameter initializer are null.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ActionQueueClaimDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, [], modifiers: null),
                    SerializeHandler = ActionQueueClaimDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Combines the options with the object description into the typed metadata, as for
                // the payload.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }

            // As with the payload, the resolver is tagged on both branches.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
