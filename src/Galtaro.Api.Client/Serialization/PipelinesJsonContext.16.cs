/*
 * Provides System.Text.Json metadata for the pipeline, opportunity, template and appointment DTOs,
 * and for the enums, primitives, dates and lists they use. When the serializer needs a type, the
 * options call the explicit IJsonTypeInfoResolver.GetTypeInfo. That method compares the requested
 * Type against a fixed list and calls the matching Create_ method. Each Create_ method first looks
 * in the options' Converters list for a converter that accepts the type, and otherwise falls back
 * to a built-in converter. The public properties such as Int32 and NullableInt32 cache what
 * Options.GetTypeInfo returns on first use. PipelineTransitionDtoSerializeHandler writes a
 * transition object directly and relies on those cached infos for its nullable and enum members.
 */
#pragma warning disable CS0618 // Type or member is obsolete

namespace Galtaro.Api.Client.Serialization
{
    // The options attribute sets camelCase property naming and compact, unindented output for this
    // context. Each JsonSerializable attribute names a root type this context can serialize,
    // either a DTO or a List of it, plus Dictionary<string, string> and List<string>.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineStageDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineConditionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineConditionDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, string>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<string>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.OpportunityDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityExternalLinkDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.OpportunityExternalLinkDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityLinkDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.OpportunityLinkDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityStageHistoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.OpportunityStageHistoryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityMoveRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityPauseRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityMoveOptionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.OpportunityMoveOptionDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityChangedPayload))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateRuleDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineCatalogPublishRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineCatalogPublishResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivationDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Pipelines.NextAppointmentDto))]
    public partial class PipelinesJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Writes one PipelineTransitionDto as a JSON object, emitting properties in exactly the
        // order of the statements below. Scalar members go straight to the writer, while nullable,
        // enum, dictionary and list members are handed to type infos or other handlers.
        private void PipelineTransitionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto value)
        {
            // A null transition becomes the JSON literal null rather than an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                // Without this return, an object would be written after the null token, which
                // would leave the writer in an invalid state.
                return;
            }

            // Every WriteStartObject must be matched by the WriteEndObject at the end of the
            // method, so any early exit added between them would produce unbalanced JSON.
            writer.WriteStartObject();
            // Id is written as a plain JSON number under the name held in PropName_id.
            writer.WriteNumber(PropName_id, value.Id);
            // Utf8JsonWriter has no WriteNumber overload for int?, so the name is written first
            // and the value is serialized separately.
            writer.WritePropertyName(PropName_fromStageId);
            // Serializing through the NullableInt32 info writes null when FromStageId has no
            // value, and a number such as 4 when it is 4. A custom int? converter in the options
            // would take over here.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.FromStageId, NullableInt32);
            // ToStageId, unlike FromStageId, is written directly as a number, so this property
            // always has a value in the output.
            writer.WriteNumber(PropName_toStageId, value.ToStageId);
            writer.WriteString(PropName_name, value.Name);
            // The trigger type goes through PipelineTriggerTypeEnum so that the options decide its
            // format, rather than a fixed number written here.
            writer.WritePropertyName(PropName_triggerType);
            // The converter picked in Create_PipelineTriggerTypeEnum controls the output. With no
            // custom converter the built-in enum converter writes the numeric value, while a
            // registered string-enum converter would write the member name.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.TriggerType, PipelineTriggerTypeEnum);
            writer.WritePropertyName(PropName_triggerConfig);
            // The trigger settings dictionary is written by its own handler, which also decides
            // how a null dictionary appears.
            DictionaryStringStringSerializeHandler(writer, value.TriggerConfig);
            writer.WritePropertyName(PropName_conditions);
            // Conditions are delegated to the list handler for PipelineConditionDto, which writes
            // the condition objects in turn.
            ListPipelineConditionDtoSerializeHandler(writer, value.Conditions);
            // The remaining members are written directly with the writer's typed methods, so no
            // custom converter from the options can affect them.
            writer.WriteBoolean(PropName_allowManual, value.AllowManual);
            writer.WriteNumber(PropName_sortOrder, value.SortOrder);
            writer.WriteBoolean(PropName_isActive, value.IsActive);
            // ToPipelineId is written with WriteNumber and therefore always appears as a number,
            // even when the target stage sits in the same pipeline.
            writer.WriteNumber(PropName_toPipelineId, value.ToPipelineId);
            writer.WriteString(PropName_toStageName, value.ToStageName);
            writer.WriteString(PropName_toPipelineName, value.ToPipelineName);
            // Closes the object opened at the start of the method. The writer now sits after a
            // complete value, ready for the caller's next token.
            writer.WriteEndObject();
        }
        /// <summary>
        /// The serialization info for <see cref="global::Galtaro.Data.Dto.Pipelines.PipelineTriggerTypeEnum" />.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTriggerTypeEnum> PipelineTriggerTypeEnum
        {
            // The first read asks Options.GetTypeInfo, which resolves the type through the
            // interface GetTypeInfo below and so reaches Create_PipelineTriggerTypeEnum. The
            // result is stored in the backing field and reused on later reads.
            get => _PipelineTriggerTypeEnum ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTriggerTypeEnum>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTriggerTypeEnum));
        }

        // Builds the metadata for PipelineTriggerTypeEnum each time the resolver asks for it.
        // Caching is left to the options and to the property above.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTriggerTypeEnum> Create_PipelineTriggerTypeEnum(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter registered in options.Converters that accepts this enum takes priority
            // over the built-in one. This lets callers switch, for example, to string output.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.PipelineTriggerTypeEnum>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTriggerTypeEnum> jsonTypeInfo))
            {
                // The fallback treats the enum as a simple value and uses the standard enum
                // converter for these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTriggerTypeEnum>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Pipelines.PipelineTriggerTypeEnum>(options));
            }
            // Marks this context as the resolver that produced the info, so the info is tied to
            // this context rather than to whichever resolver chain asked for it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The serialization info for <see cref="global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum" />.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum> CapabilityEnum
        {
            // Lazily caches CapabilityEnum metadata in the same way as PipelineTriggerTypeEnum.
            // The first read goes through Options and on to Create_CapabilityEnum.
            get => _CapabilityEnum ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum));
        }

        // Follows the same custom-converter-first pattern as Create_PipelineTriggerTypeEnum,
        // applied to CapabilityEnum.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum> Create_CapabilityEnum(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum> jsonTypeInfo))
            {
                // Without a custom converter, CapabilityEnum falls back to the standard enum
                // converter.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The serialization info for <see cref="global::System.Nullable{T}" /> where <c>T</c> is <see cref="global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum" />.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>> NullableCapabilityEnum
        {
            // Nullable CapabilityEnum has its own info because typeof(CapabilityEnum?) is a
            // different Type from typeof(CapabilityEnum) and is matched separately by the
            // resolver.
            get => _NullableCapabilityEnum ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>>)Options.GetTypeInfo(typeof(global::System.Nullable<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>));
        }

        // Builds metadata for CapabilityEnum? either from a custom converter that accepts the
        // nullable type, or by wrapping the underlying enum's converter.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>> Create_NullableCapabilityEnum(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Only a converter whose CanConvert accepts CapabilityEnum? itself is found here. A
            // converter that accepts just the plain enum falls through to the wrapping path below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Nullable<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>> jsonTypeInfo))
            {
                // The nullable converter is built on whatever converter these options resolve for
                // CapabilityEnum, so a custom enum format also applies when a value is present and
                // null is written when it is not.
                global::System.Text.Json.Serialization.JsonConverter<global::System.Nullable<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>> valueConverter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Nullable<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>>(options, valueConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The serialization info for <see cref="int" />.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Int32
        {
            // Caches the int metadata on first read. Create_Int32 is reached through
            // Options.GetTypeInfo and the resolver below.
            get => _Int32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Create_Int32(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A custom int converter in the options would also change how other int members are
            // written whenever they are serialized through this info.
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> jsonTypeInfo))
            {
                // Without a custom converter, int uses the library's built-in Int32Converter.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.Int32Converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The serialization info for <see cref="global::System.Nullable{T}" /> where <c>T</c> is <see cref="int" />.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<int>> NullableInt32
        {
            // This cached info is what PipelineTransitionDtoSerializeHandler uses for FromStageId,
            // so its converter determines that property's output.
            get => _NullableInt32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<int>>)Options.GetTypeInfo(typeof(global::System.Nullable<int>));
        }

        // Builds metadata for int?, preferring a converter registered for int? itself.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<int>> Create_NullableInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Nullable<int>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<int>> jsonTypeInfo))
            {
                // The wrapper writes null for an empty value and otherwise uses the converter that
                // the options resolve for int.
                global::System.Text.Json.Serialization.JsonConverter<global::System.Nullable<int>> valueConverter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<int>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Nullable<int>>(options, valueConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The serialization info for <see cref="string" />.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> String
        {
            // Caches string metadata on first read, in the same way as the other properties.
            get => _String ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> Create_String(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A custom string converter in options.Converters, if one accepts string, replaces the
            // built-in one for every string resolved here.
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> jsonTypeInfo))
            {
                // Without a custom converter, string uses the built-in StringConverter.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<string>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.StringConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Gets the options state for this context instance.
        /// </summary>
        protected override global::System.Text.Json.JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Initializes a new instance of <see cref="PipelinesJsonContext" />.
        /// </summary>
        public PipelinesJsonContext() : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="PipelinesJsonContext" /> with the provided options.
        /// </summary>
        public PipelinesJsonContext(global::System.Text.Json.JsonSerializerOptions options) : base(options)
        {
        }

        // Returns true and a value info wrapping the first converter in the options that accepts
        // TJsonMetadataType. It returns false when none does, and the caller then builds its own
        // built-in info.
        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(global::System.Text.Json.JsonSerializerOptions options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            // Yields either a concrete converter already expanded from any factory, or null.
            global::System.Text.Json.Serialization.JsonConverter? customConverter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (customConverter is not null)
            {
                // The custom converter is treated as a plain value converter, so the type's own
                // members play no part in its metadata.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, customConverter);
                return true;
            }

            // The out parameter must be assigned on every path. Each caller replaces this null on
            // the false branch before using it.
            jsonTypeInfo = null;
            return false;
        }

        // Walks options.Converters in list order and returns the first converter whose CanConvert
        // accepts the type. If converters at index 0 and index 2 both accept int, the one at index
        // 0 is used.
        private static global::System.Text.Json.Serialization.JsonConverter? GetRuntimeConverterForType(global::System.Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                // The list can hold a null entry. The null-conditional call below skips such an
                // entry instead of throwing.
                global::System.Text.Json.Serialization.JsonConverter? converter = options.Converters[i];
                // Comparing with true turns the null result from a null entry into "no match".
                if (converter?.CanConvert(type) == true)
                {
                    // validateCanConvert is false because CanConvert has just returned true for
                    // this type, so checking again is unnecessary.
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }

            // No registered converter applies, so the caller falls back to its built-in converter.
            return null;
        }

        // Turns a converter into one that can be used directly for the type. A factory is asked
        // for a concrete converter, and any other converter is returned as is.
        private static global::System.Text.Json.Serialization.JsonConverter ExpandConverter(global::System.Type type, global::System.Text.Json.Serialization.JsonConverter converter, global::System.Text.Json.JsonSerializerOptions options, bool validateCanConvert = true)
        {
            // When validation is on, an incompatible converter fails immediately with a message
            // naming both the converter and the type.
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new global::System.InvalidOperationException($"The converter '{converter.GetType()}' is not compatible with the type '{type}'.");
            }

            // A JsonConverterFactory cannot read or write values itself, so it must first produce
            // a converter for this exact type.
            if (converter is global::System.Text.Json.Serialization.JsonConverterFactory factory)
            {
                // The factory receives the concrete type and the options. For int?, for example,
                // it is asked for a converter of Nullable<int>.
                converter = factory.CreateConverter(type, options);
                // Only one level of expansion is done. A factory that returns null, or returns
                // another factory, is rejected rather than expanded again.
                if (converter is null || converter is global::System.Text.Json.Serialization.JsonConverterFactory)
                {
                    throw new global::System.InvalidOperationException($"The converter '{factory.GetType()}' cannot return null or a JsonConverterFactory instance.");
                }
            }

            // The result is a concrete, non-factory converter.
            return converter;
        }

        /// <inheritdoc/>
        public override global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? GetTypeInfo(global::System.Type type)
        {
            // Resolution goes through Options rather than straight to the interface method, so the
            // options' resolver chain and cache take part. A type that no resolver knows comes
            // back as null.
            Options.TryGetTypeInfo(type, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? typeInfo);
            return typeInfo;
        }

        // Called by the options to resolve a type. Each check compares the exact Type, so a
        // derived class or a different generic instantiation matches none of them and reaches the
        // final return null. The Create_ methods shown here build a new JsonTypeInfo on every
        // call.
        global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver.GetTypeInfo(global::System.Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            // The checks are ordered by type name. Because each check is an exact equality, their
            // order does not change which branch is taken.
            if (type == typeof(bool))
            {
                return Create_Boolean(options);
            }

            if (type == typeof(decimal))
            {
                return Create_Decimal(options);
            }

            // Nullable value types have their own checks, since typeof(decimal?) never equals
            // typeof(decimal).
            if (type == typeof(global::System.Nullable<decimal>))
            {
                return Create_NullableDecimal(options);
            }

            // Dictionary<string, string> is matched here, the same type used for a transition's
            // trigger settings.
            if (type == typeof(global::System.Collections.Generic.Dictionary<string, string>))
            {
                return Create_DictionaryStringString(options);
            }

            // Each List type is a separate closed generic, so every element type needs its own
            // check and its own Create_ method.
            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.OpportunityDto>))
            {
                return Create_ListOpportunityDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.OpportunityExternalLinkDto>))
            {
                return Create_ListOpportunityExternalLinkDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.OpportunityLinkDto>))
            {
                return Create_ListOpportunityLinkDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.OpportunityMoveOptionDto>))
            {
                return Create_ListOpportunityMoveOptionDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.OpportunityStageHistoryDto>))
            {
                return Create_ListOpportunityStageHistoryDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineConditionDto>))
            {
                return Create_ListPipelineConditionDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineDto>))
            {
                return Create_ListPipelineDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto>))
            {
                return Create_ListPipelineStageActionDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineStageDto>))
            {
                return Create_ListPipelineStageDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto>))
            {
                return Create_ListPipelineTemplateActionDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto>))
            {
                return Create_ListPipelineTemplateCallOutcomeDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateDto>))
            {
                return Create_ListPipelineTemplateDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto>))
            {
                return Create_ListPipelineTemplateMessageDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto>))
            {
                return Create_ListPipelineTemplatePipelineDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateRuleDto>))
            {
                return Create_ListPipelineTemplateRuleDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto>))
            {
                return Create_ListPipelineTemplateStageDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>))
            {
                return Create_ListPipelineTransitionDto(options);
            }

            // List<string> appears both here and in the JsonSerializable attributes, so it can be
            // serialized as a root value.
            if (type == typeof(global::System.Collections.Generic.List<string>))
            {
                return Create_ListString(options);
            }

            // DateOnly and DateTime each have a plain and a nullable check, for the same reason as
            // decimal.
            if (type == typeof(global::System.DateOnly))
            {
                return Create_DateOnly(options);
            }

            if (type == typeof(global::System.Nullable<global::System.DateOnly>))
            {
                return Create_NullableDateOnly(options);
            }

            if (type == typeof(global::System.DateTime))
            {
                return Create_DateTime(options);
            }

            if (type == typeof(global::System.Nullable<global::System.DateTime>))
            {
                return Create_NullableDateTime(options);
            }

            // The DTO checks follow. Each DTO type resolves to its own Create_ method, which holds
            // that type's metadata.
            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto))
            {
                return Create_AppointmentActivateRequestDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivationDto))
            {
                return Create_AppointmentActivationDto(options);
            }

            // Enum types such as AppointmentNotifyModeEnum resolve here although the attributes do
            // not list them as root types.
            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentNotifyModeEnum))
            {
                return Create_AppointmentNotifyModeEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.NextAppointmentDto))
            {
                return Create_NextAppointmentDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityChangedPayload))
            {
                return Create_OpportunityChangedPayload(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityDto))
            {
                return Create_OpportunityDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityExternalLinkDto))
            {
                return Create_OpportunityExternalLinkDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityLinkDto))
            {
                return Create_OpportunityLinkDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityLinkTypeEnum))
            {
                return Create_OpportunityLinkTypeEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityMoveOptionDto))
            {
                return Create_OpportunityMoveOptionDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityMoveRequestDto))
            {
                return Create_OpportunityMoveRequestDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityPauseRequestDto))
            {
                return Create_OpportunityPauseRequestDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.OpportunityStageHistoryDto))
            {
                return Create_OpportunityStageHistoryDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineCatalogPublishRequestDto))
            {
                return Create_PipelineCatalogPublishRequestDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineCatalogPublishResultDto))
            {
                return Create_PipelineCatalogPublishResultDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineConditionDto))
            {
                return Create_PipelineConditionDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineDto))
            {
                return Create_PipelineDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionDto))
            {
                return Create_PipelineStageActionDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum))
            {
                return Create_PipelineStageActionTypeEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageDto))
            {
                return Create_PipelineStageDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageKindEnum))
            {
                return Create_PipelineStageKindEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineSubjectEnum))
            {
                return Create_PipelineSubjectEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto))
            {
                return Create_PipelineTemplateActionDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto))
            {
                return Create_PipelineTemplateCallOutcomeDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto))
            {
                return Create_PipelineTemplateCallQueueDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateDto))
            {
                return Create_PipelineTemplateDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto))
            {
                return Create_PipelineTemplateMessageDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto))
            {
                return Create_PipelineTemplatePipelineDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateRuleDto))
            {
                return Create_PipelineTemplateRuleDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto))
            {
                return Create_PipelineTemplateStageDto(options);
            }

            // PipelineTransitionDto resolves here. Create_PipelineTransitionDto holds its
            // metadata.
            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto))
            {
                return Create_PipelineTransitionDto(options);
            }

            // These four checks route to the enum, nullable enum, int and nullable int builders
            // shown above.
            if (type == typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTriggerTypeEnum))
            {
                return Create_PipelineTriggerTypeEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum))
            {
                return Create_CapabilityEnum(options);
            }

            // This check must stay separate from the plain CapabilityEnum check, because the
            // nullable type is a different Type value.
            if (type == typeof(global::System.Nullable<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>))
            {
                return Create_NullableCapabilityEnum(options);
            }

            if (type == typeof(int))
            {
                return Create_Int32(options);
            }

            if (type == typeof(global::System.Nullable<int>))
            {
                return Create_NullableInt32(options);
            }

            // String goes to Create_String, which uses a custom converter when one is registered
            // and the built-in StringConverter otherwise.
            if (type == typeof(string))
            {
                return Create_String(options);
            }

            // Returning null tells the caller this context has no metadata for the type. The type
            // is then left to any other resolver combined with this one.
            return null;
        }
    }
}
#pragma warning restore CS0618 // Type or member is obsolete
