/*
 * Supplies System.Text.Json metadata and direct-write serializers for lists of pipeline template
 * stages, pipeline transitions and strings, for DateOnly and DateTime and their nullable forms,
 * and for the appointment activation request object. Each public property resolves its
 * JsonTypeInfo once through Options.GetTypeInfo and keeps it in a backing field, so later reads
 * skip the lookup. Each private Create_ method builds that info. It first lets
 * TryGetTypeInfoForRuntimeCustomConverter supply a converter registered at runtime, and otherwise
 * assembles collection, value or object metadata. The serialize handlers write straight to a
 * Utf8JsonWriter, and list handlers pass each element to the element type's handler.
 */
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.
#nullable disable annotations // Nullable annotations are not honored

namespace Galtaro.Api.Client.Serialization
{
    public partial class PipelinesJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Builds the metadata for a list of template stages. The returned info covers both
        /// directions: ObjectCreator and the element metadata serve reading, and SerializeHandler
        /// gives a direct path for writing.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto>> Create_ListPipelineTemplateStageDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a custom converter for this list type at runtime, the info is
            // built around that converter and the whole block below is skipped, so the handler in
            // this file is never attached.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto>>()
                {
                    // Used when reading JSON: an empty list is created first and each parsed
                    // element is then added to it.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto>(),
                    SerializeHandler = ListPipelineTemplateStageDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                // CreateListInfo takes the element type as a second argument so that element
                // metadata can be resolved from the same options when reading.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto>, global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto>(options, objectInfo);
                // A null here sets no type-level override, so number handling falls back to
                // whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both paths, including the custom-converter one, so the info is always tied to
            // this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes a list of stages as a JSON array in list order. A null list becomes JSON null and
        /// an empty list becomes []. A list of two stages becomes an array of two objects, each
        /// written by the stage handler.
        /// </summary>
        private void ListPipelineTemplateStageDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();

                // An indexed loop over Count reads the list without creating an enumerator.
                for (int i = 0; i < value.Count; i++)
                {
                    // Each element goes to the stage handler, which decides how that element,
                    // including a null one, is written.
                    PipelineTemplateStageDtoSerializeHandler(writer, value[i]);
                }

                writer.WriteEndArray();
            }
        }
        /// <summary>
        /// Resolves the transition-list metadata through the options on first access and caches it.
        /// The cast holds because the options return info for exactly the requested type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>> ListPipelineTransitionDto
        {
            get => _ListPipelineTransitionDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>));
        }

        /// <summary>
        /// Follows the same steps as the stage-list builder, but for transitions. A runtime custom
        /// converter takes precedence, and otherwise list metadata is built with the handler below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>> Create_ListPipelineTransitionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>>()
                {
                    // Used when reading to create the empty list that parsed transitions are
                    // appended to.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>(),
                    SerializeHandler = ListPipelineTransitionDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                // Element metadata for transitions comes from the same options when a list is
                // read.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>, global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Ties the info to this context whichever branch produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes transitions as a JSON array in list order. Null becomes JSON null, empty becomes
        /// [], and each element is written by the transition handler.
        /// </summary>
        private void ListPipelineTransitionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTransitionDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();

                for (int i = 0; i < value.Count; i++)
                {
                    // Delegating per element keeps the transition layout in one place; this
                    // handler only adds the array brackets.
                    PipelineTransitionDtoSerializeHandler(writer, value[i]);
                }

                writer.WriteEndArray();
            }
        }
        /// <summary>
        /// Lazily resolved and cached metadata for a list of strings, read through the options like
        /// the other properties.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> ListString
        {
            get => _ListString ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<string>));
        }

        /// <summary>
        /// String lists need no nested object metadata. The handler below writes elements itself,
        /// and CreateListInfo uses string as the element type when reading.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> Create_ListString(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<string>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<string>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<string>>()
                {
                    // Creates the list that parsed strings are added to during reading.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<string>(),
                    SerializeHandler = ListStringSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<string>, string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes each string straight to the writer, without going through per-element type info.
        /// For example, a list holding "a" and a null element is written as ["a",null]. A null list
        /// becomes JSON null.
        /// </summary>
        private void ListStringSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<string> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();

                for (int i = 0; i < value.Count; i++)
                {
                    string? element = value[i];
                    // Utf8JsonWriter.WriteStringValue writes JSON null when given a null string,
                    // so null elements keep their position in the array.
                    writer.WriteStringValue(element);
                }

                writer.WriteEndArray();
            }
        }

        /// <summary>
        /// Cached metadata for DateOnly values, resolved through the options on first read.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly> DateOnly
        {
            get => _DateOnly ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly>)Options.GetTypeInfo(typeof(global::System.DateOnly));
        }

        /// <summary>
        /// Uses the library's built-in DateOnly converter unless a runtime custom converter is
        /// registered. That converter writes a date-only ISO 8601 string with no time part.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly> Create_DateOnly(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateOnly>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateOnly>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateOnlyConverter);
            }
            // Marks the info as coming from this context on both paths.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Cached metadata for nullable DateOnly values.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateOnly>> NullableDateOnly
        {
            get => _NullableDateOnly ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateOnly>>)Options.GetTypeInfo(typeof(global::System.Nullable<global::System.DateOnly>));
        }

        /// <summary>
        /// A nullable value type has no converter of its own here. It is built by wrapping the
        /// DateOnly converter.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateOnly>> Create_NullableDateOnly(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Nullable<global::System.DateOnly>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateOnly>> jsonTypeInfo))
            {
                // GetNullableConverter takes the DateOnly converter from these options and wraps
                // it. A null is written as JSON null, and a value is handed to the inner
                // converter, so a custom DateOnly converter also shapes nullable dates.
                global::System.Text.Json.Serialization.JsonConverter converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateOnly>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Nullable<global::System.DateOnly>>(options, converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Cached metadata for DateTime values.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> DateTime
        {
            get => _DateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>)Options.GetTypeInfo(typeof(global::System.DateTime));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> Create_DateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> jsonTypeInfo))
            {
                // The built-in DateTime converter reads and writes ISO 8601 date-time strings,
                // unless a runtime custom converter replaces it.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTime>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Cached metadata for nullable DateTime values.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>> NullableDateTime
        {
            get => _NullableDateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>>)Options.GetTypeInfo(typeof(global::System.Nullable<global::System.DateTime>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>> Create_NullableDateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Nullable<global::System.DateTime>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>> jsonTypeInfo))
            {
                // Wraps the DateTime converter from these options, so null becomes JSON null and a
                // present value is formatted as a plain DateTime.
                global::System.Text.Json.Serialization.JsonConverter converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateTime>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Nullable<global::System.DateTime>>(options, converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Cached metadata for the appointment activation request, used by callers that serialize
        /// or deserialize this request through the context.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto> AppointmentActivateRequestDto
        {
            get => _AppointmentActivateRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto));
        }

        /// <summary>
        /// Builds object metadata for the activation request. Property metadata is produced only
        /// when the initializer runs, and writing can go through the handler below instead of the
        /// per-property metadata.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto> Create_AppointmentActivateRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto>()
                {
                    // Reading requires the public parameterless constructor; the properties are
                    // then filled through their setters.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto(),
                    PropertyMetadataInitializer = _ => AppointmentActivateRequestDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = AppointmentActivateRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                // CreateObjectInfo combines the creator, the property initializer, the constructor
                // attribute lookup and the serialize handler into a single info object.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the three request properties in the order Mode, DelayMinutes, ShareMinutes.
        /// The array is sized to exactly three, so adding a property means growing the array and
        /// adding another slot. PropertyName holds the member name, and because JsonPropertyName is
        /// null, the options' naming policy decides the JSON name on this path.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AppointmentActivateRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            // Mode is typed as the notify-mode enum. With Converter left null, the enum's
            // converter is taken from the options, for example one that writes names instead of
            // numbers.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Pipelines.AppointmentNotifyModeEnum> info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Pipelines.AppointmentNotifyModeEnum>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto)obj).Mode,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto)obj).Mode = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Mode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto).GetProperty("Mode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentNotifyModeEnum), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            // Each CreatePropertyInfo call binds the values to these options. The slot index fixes
            // the property's position in the metadata.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // DelayMinutes is a plain int, so a value is always present and reading a JSON null
            // into it fails.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto)obj).DelayMinutes,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto)obj).DelayMinutes = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DelayMinutes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto).GetProperty("DelayMinutes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            // Second slot, after Mode.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // ShareMinutes is a nullable int, so JSON null reads back as a missing value instead
            // of zero.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>> info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto)obj).ShareMinutes,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto)obj).ShareMinutes = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ShareMinutes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto).GetProperty("ShareMinutes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Nullable<int>), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            // Third and last slot. All three slots are filled before the array is returned.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }
        /// <summary>
        /// Writes the request as one JSON object, using names already encoded in the PropName_
        /// fields rather than the PropertyName values. A null request becomes JSON null. All three
        /// properties are always written, with no ignore rules applied. For example, a DelayMinutes
        /// of 15 is written as the number 15, and an unset ShareMinutes is written as null and not
        /// left out.
        /// </summary>
        private void AppointmentActivateRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                // Returning here keeps the object start and the property writes from running for a
                // null request.
                return;
            }

            writer.WriteStartObject();
            // The name is written first, and the value follows through the enum's type info. That
            // way the enum converter from the options formats Mode instead of a fixed number
            // write.
            writer.WritePropertyName(PropName_mode);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Mode, AppointmentNotifyModeEnum);
            // The int goes out directly as a JSON number, with no converter lookup.
            writer.WriteNumber(PropName_delayMinutes, value.DelayMinutes);
            writer.WritePropertyName(PropName_shareMinutes);
            // Serializing through the nullable-int type info writes JSON null when ShareMinutes
            // has no value and a number otherwise.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ShareMinutes, NullableInt32);
            // Closes the object opened above. Every path that writes an object start reaches this
            // line.
            writer.WriteEndObject();
        }
    }
}
