/*
 * Maps the scheduler adornment DTOs to System.Text.Json metadata and hand-written writers, so they
 * can be serialized without runtime reflection. Each public type-info property resolves its
 * metadata once through Options and caches it in a backing field. The matching Create_ method
 * builds that metadata, unless a converter supplied at runtime takes over. Each serialize handler
 * writes the object's JSON directly in a fixed property order. Any added, removed or renamed DTO
 * property must be changed in both the property-init array and the serialize handler, because the
 * two paths are separate.
 */
namespace Galtaro.Api.Client.Serialization;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Scheduler;

    public partial class SchedulerJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Writes one AdornmentTemplateDto as a JSON object, with properties in the same order on
        /// every call; the property-name fields supply the key text, so the DTO property names are
        /// not read here.
        /// </summary>
        private void AdornmentTemplateDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.AdornmentTemplateDto? value)
        {
            // A null DTO becomes a JSON null literal instead of an empty object, and nothing else
            // is written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Numeric fields such as Id, the offsets, the colours and ImageId go out as bare JSON
            // numbers, while the string-typed fields are written as JSON strings.
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_location, value.Location);
            writer.WriteString(PropName_alignment, value.Alignment);
            writer.WriteNumber(PropName_xoffset, value.Xoffset);
            writer.WriteNumber(PropName_yoffset, value.Yoffset);
            writer.WriteString(PropName_text, value.Text);
            writer.WriteNumber(PropName_backColor, value.BackColor);
            writer.WriteNumber(PropName_foreColor, value.ForeColor);
            writer.WriteNumber(PropName_imageId, value.ImageId);

            // The byte array needs its own helper, so the name is written first and the helper
            // then writes only the value under it.
            writer.WritePropertyName(PropName_imageData);
            WriteByteArrayValue(writer, value.ImageData);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Resolves lazily, so the first access goes through Options.GetTypeInfo and later accesses
        /// return the cached field; the cast holds because the resolver is asked for exactly this
        /// type.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto> AdornmentToggleDto => _AdornmentToggleDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto));

        /// <summary>
        /// Builds the AdornmentToggleDto metadata; both of its paths set OriginatingResolver before
        /// returning.
        /// </summary>
        JsonTypeInfo<AdornmentToggleDto> Create_AdornmentToggleDto(JsonSerializerOptions options)
        {
            // If the options carry a converter for this type, that converter's type info is used
            // as is, and none of the object metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto>()
                {
                    // Deserialization calls the parameterless constructor and then fills
                    // properties through the setters in AdornmentToggleDtoPropInit.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AdornmentToggleDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto).GetConstructor(
                                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                                binder: null,
                                System.Array.Empty<Type>(),
                                modifiers: null),
                    SerializeHandler = AdornmentToggleDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Combines the creator, the property initializer and the SerializeHandler; the
                // serializer may take the handler as a fast path and skip per-property metadata.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto>(options, objectInfo);
                // Null means no type-level number handling override, so each property keeps its
                // own setting or the options' setting.
                jsonTypeInfo!.NumberHandling = null;
            }

            // Records this context as the source of the metadata in both branches, including the
            // runtime-converter case.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns one JsonPropertyInfo per serialized property; the array length must match the
        /// number of entries filled in below.
        /// </summary>
        private static JsonPropertyInfo[] AdornmentToggleDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            // JsonPropertyName is null, so no attribute rename applies and the JSON name comes
            // from PropertyName together with any naming policy in the options.
            var info0 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto)obj).TemplateId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto)obj).TemplateId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TemplateId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto).GetProperty("TemplateId",
                            System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                            null,
                            typeof(int),
                            System.Array.Empty<Type>(),
                            null),
            };
            // The slot index sets the order of the properties in the metadata, which is TemplateId
            // first and then EventIds.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new JsonPropertyInfoValues<int[]>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto)obj).EventIds,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto)obj).EventIds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto).GetProperty("EventIds",
                            System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                            null,
                            typeof(int[]),
                            System.Array.Empty<Type>(),
                            null),
            };
            // The getter and setter cast obj directly, so they rely on the serializer passing only
            // AdornmentToggleDto instances.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<int[]>(options, info1);
            // Marks EventIds as non-nullable for both reading and writing, so a null there is
            // rejected when the options enforce nullable annotations and is otherwise allowed.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Writes an AdornmentToggleDto as an object holding templateId and eventIds, and writes a
        /// JSON null when the DTO itself is null.
        /// </summary>
        private void AdornmentToggleDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_templateId, value.TemplateId);

            // The array is delegated to Int32ArraySerializeHandler after the name, so how a null
            // or empty EventIds appears depends on that handler.
            writer.WritePropertyName(PropName_eventIds);
            Int32ArraySerializeHandler(writer, value.EventIds);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Caches the AppointmentAdornmentDto metadata the same way as AdornmentToggleDto,
        /// resolving through Options only on first access.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto> AppointmentAdornmentDto => _AppointmentAdornmentDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto));

        /// <summary>
        /// Follows the same steps as Create_AdornmentToggleDto: a runtime converter wins, and
        /// otherwise object metadata is built around a parameterless constructor.
        /// </summary>
        JsonTypeInfo<AppointmentAdornmentDto> Create_AppointmentAdornmentDto(JsonSerializerOptions options)
        {
            // Skips the generated object info whenever the options register a converter for
            // AppointmentAdornmentDto.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto>()
                {
                    // Deserialization creates the DTO with its parameterless constructor, and the
                    // property initializer then fills it.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AppointmentAdornmentDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetConstructor(
                                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                                binder: null,
                                System.Array.Empty<Type>(),
                                modifiers: null),
                    SerializeHandler = AppointmentAdornmentDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Builds the object info from AppointmentAdornmentDtoPropInit and
                // AppointmentAdornmentDtoSerializeHandler, which are referenced here and not shown
                // in this file.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto>(options, objectInfo);
                jsonTypeInfo!.NumberHandling = null;
            }

            // Ties the finished metadata to this context before it is returned and cached by the
            // AppointmentAdornmentDto property.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
