/*
 * Supplies the JSON contract for the pipeline data objects: the pipeline itself, its stage
 * actions, the action-type enum and the stages. For each type there is a cached public type-info
 * property, a Create_ method that builds the metadata, and, for object types, a handler that
 * writes an instance straight to a Utf8JsonWriter. Reading a type-info property goes through
 * Options.GetTypeInfo, which reaches the matching Create_ method. Object metadata points at its
 * write handler, and property lists are built lazily through the PropInit methods. Nested values
 * are passed to the handlers and type infos of their member types, so one pipeline is written as a
 * single nested object.
 */
#nullable enable
#pragma warning disable CS9113 // Parameter is unread.

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Pipelines;

    public partial class PipelinesJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes one pipeline as a JSON object by direct writer calls, with no reflection per
        /// property. It relies on the sibling list and dictionary handlers and on the enum type
        /// info for nested members.
        /// </summary>
        private void PipelineDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Pipelines.PipelineDto? value)
        {
            // A null pipeline becomes the literal null, not an empty object, and the method
            // returns before any property is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Properties are written in this fixed order, whatever their declaration order. If
            // Name, Description, TemplateKey or EntryQueryKey is null, WriteString emits the
            // property with a JSON null value rather than leaving it out.
            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_description, value.Description);
            writer.WriteNumber(PropName_color, value.Color);
            writer.WriteNumber(PropName_sortOrder, value.SortOrder);
            writer.WriteBoolean(PropName_isActive, value.IsActive);
            writer.WriteString(PropName_templateKey, value.TemplateKey);
            // The enum goes through JsonSerializer with its own type info rather than WriteNumber.
            // The converter that the options resolve for PipelineSubjectEnum therefore decides
            // whether it is written as a number or as a name.
            writer.WritePropertyName(PropName_subject);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Subject, PipelineSubjectEnum);
            writer.WriteString(PropName_entryQueryKey, value.EntryQueryKey);
            // Stages, transitions and copy notes are written by separate collection handlers in
            // this class. Only the property name is written here, and each handler writes the
            // value that follows it.
            writer.WritePropertyName(PropName_stages);
            this.ListPipelineStageDtoSerializeHandler(writer, value.Stages);
            writer.WritePropertyName(PropName_transitions);
            this.ListPipelineTransitionDtoSerializeHandler(writer, value.Transitions);
            writer.WriteNumber(PropName_openCount, value.OpenCount);
            writer.WritePropertyName(PropName_copyNotes);
            this.ListStringSerializeHandler(writer, value.CopyNotes);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first read resolves the type info through Options.GetTypeInfo and stores it in the
        /// backing field, and later reads return the stored instance. The cast holds because the
        /// type info produced for PipelineStageActionDto is created as a JsonTypeInfo of that exact
        /// type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto> PipelineStageActionDto => this._PipelineStageActionDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto));

        /// <summary>
        /// Builds the metadata for PipelineStageActionDto against the given options. This is
        /// reached through type resolution, not through direct calls from the rest of this class.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto> Create_PipelineStageActionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options hold a converter registered at runtime for this type, the type info
            // built around that converter is used, and the object metadata below is never created.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto>? jsonTypeInfo))
            {
                // The object metadata combines a parameterless-constructor factory, a lazy
                // property initializer, the direct write handler and empty polymorphism options.
                // With those options no type discriminator is written or read.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto>()
                {
                    // The constructor lookup and the property list are lambdas, so their
                    // reflection and allocation happen only when the type info first needs them.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto(),
                    PropertyMetadataInitializer = _ => PipelineStageActionDtoPropInit(options),
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PipelineStageActionDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto>(options, objectInfo);
                // A null NumberHandling leaves number handling to the options rather than fixing
                // it for this type.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set on both paths, including the runtime-converter one, so that the type
            // info reports this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Returns the four property descriptors in the order Id, ActionType, SortOrder, Config,
        /// indexed 0 to 3. Each descriptor pairs a typed getter and setter with the CLR property
        /// name.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PipelineStageActionDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            // With a null Converter the converter comes from the options for int, and a null
            // JsonPropertyName means the serialized name is derived from PropertyName under the
            // options' naming policy.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                // The attribute provider is fetched by reflection only on demand, looking up the
                // property by its name and its exact return type. Renaming the property or
                // changing its type must be kept in step with these strings.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // ActionType is typed by its enum, so reading and writing use the enum converter that
            // the options resolve for PipelineStageActionTypeEnum.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto)obj).ActionType,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto)obj).ActionType = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ActionType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto).GetProperty("ActionType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // SortOrder follows the same pattern as Id: an int accessed through cast lambdas, with
            // no converter or number-handling override.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto)obj).SortOrder,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto)obj).SortOrder = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SortOrder",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto).GetProperty("SortOrder", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // Config is a string-to-string dictionary accessed directly on the object, so
            // deserializing replaces the whole dictionary instance through the setter.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, string>>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto)obj).Config,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto)obj).Config = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Config",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto).GetProperty("Config", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.Dictionary<string, string>), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // These two flags mark Config as non-nullable. When the options enforce nullable
            // annotations, a null Config is rejected on write and a JSON null is rejected on read,
            // whereas Id, ActionType and SortOrder are value types and need no such flags.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // The array is filled in full before it is returned, so its order is the order the
            // metadata reports.
            return properties;
        }

        /// <summary>
        /// Writes one stage action directly. For example, an action with two Config entries becomes
        /// an object with four properties, the last of which is an object holding two string pairs.
        /// </summary>
        private void PipelineStageActionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto? value)
        {
            // As with pipelines, a null action writes the literal null and nothing else.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            // The action type is written through its type info, so its form in the output follows
            // the enum converter resolved from the options.
            writer.WritePropertyName(PropName_actionType);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ActionType, PipelineStageActionTypeEnum);
            writer.WriteNumber(PropName_sortOrder, value.SortOrder);
            writer.WritePropertyName(PropName_config);
            // The dictionary is handed to the shared dictionary handler after its property name
            // has been written.
            this.DictionaryStringStringSerializeHandler(writer, value.Config);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached the same way as the other type-info properties. This one is used by the action
        /// write handler to emit ActionType.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum> PipelineStageActionTypeEnum => this._PipelineStageActionTypeEnum ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum));

        /// <summary>
        /// Builds value metadata for the enum, because an enum is a single JSON value and not an
        /// object with properties.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum> Create_PipelineStageActionTypeEnum(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter registered at runtime in the options takes precedence here too, so the
            // built-in enum converter below is used only when none is found.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum>? jsonTypeInfo))
            {
                // GetEnumConverter supplies the library's default enum converter for these
                // options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum>(options));
            }

            // Every path ends here, so each instance returned by this method is tied to this
            // context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lazily resolved and cached type info for stages, following the same pattern as the other
        /// type-info properties above.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageDto> PipelineStageDto => this._PipelineStageDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageDto));

        /// <summary>
        /// Builds the stage metadata the same way as for stage actions. Its property list comes
        /// from PipelineStageDtoPropInit, and writing goes through
        /// PipelineStageDtoSerializeHandler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageDto> Create_PipelineStageDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter for PipelineStageDto in the options replaces the object metadata
            // built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.PipelineStageDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageDto>? jsonTypeInfo))
            {
                // Stages are created with their parameterless constructor and have no polymorphic
                // subtypes configured.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineStageDto>()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Pipelines.PipelineStageDto(),
                    PropertyMetadataInitializer = _ => PipelineStageDtoPropInit(options),
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PipelineStageDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                // After creation, NumberHandling is cleared so that the options govern how numbers
                // are handled.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // The originating resolver is set whichever branch produced the type info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
