/*
 * Supplies System.Text.Json metadata and a direct writer for the scheduler's calendar detail and
 * calendar types, within a serializer context that resolves type info through its options.
 * CalendarDetailDtoPropInit describes the five properties of a CalendarDetailDto by getter, setter
 * and reflection hook, while CalendarDetailDtoSerializeHandler writes those same five properties
 * straight to a Utf8JsonWriter, handing each value to its per-type handler. The CalendarDto
 * property caches the type info the options resolve for CalendarDto, and Create_CalendarDto builds
 * that info, deferring property setup to CalendarDtoPropInit and marking this context as its
 * origin.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization
{
    public partial class SchedulerJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the property list the serializer uses for CalendarDetailDto when it reads or
        /// writes through metadata rather than the direct handler below; the array order here
        /// matches the order in which CalendarDetailDtoSerializeHandler writes the properties, so a
        /// property added or removed in one place has to be mirrored in the other.
        /// </summary>
        private static JsonPropertyInfo[] CalendarDetailDtoPropInit(JsonSerializerOptions options)
        {
            // Five slots, one per public instance property: Calendar, Resources,
            // DefaultEventRoles, DefaultEventTypes and Filter.
            var info = new JsonPropertyInfo[5];
            // The getter and setter cast the untyped instance back to CalendarDetailDto, so they
            // avoid reflection on every access; the attribute provider is only looked up when
            // something asks for the property's attributes, matching on name, declared type and an
            // empty index-parameter list.
            info[0] = JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Scheduler.CalendarDto>(
                options,
                new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto)obj).Calendar,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto)obj).Calendar = value!,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Calendar",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto).GetProperty("Calendar", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDto), global::System.Array.Empty<global::System.Type>(), null),
                });
            // Both flags mark Calendar as non-nullable for reading and writing; the serializer
            // acts on these flags only when the options ask it to respect nullable annotations,
            // otherwise a JSON null still reaches the setter despite the value! suppression.
            info[0].IsGetNullable = false;
            info[0].IsSetNullable = false;
            // Resources is declared as the read-only list interface, so on read the serializer has
            // to choose a concrete list to fill and hand to the setter, rather than adding to an
            // existing instance.
            info[1] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.ResourceDto>>(
                options,
                new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto)obj).Resources,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto)obj).Resources = value!,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Resources",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto).GetProperty("Resources", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.ResourceDto>), global::System.Array.Empty<global::System.Type>(), null),
                });
            info[1].IsGetNullable = false;
            info[1].IsSetNullable = false;
            info[2] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.CalendarEventRoleDto>>(
                options,
                new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto)obj).DefaultEventRoles,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto)obj).DefaultEventRoles = value!,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "DefaultEventRoles",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto).GetProperty("DefaultEventRoles", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.CalendarEventRoleDto>), global::System.Array.Empty<global::System.Type>(), null),
                });
            info[2].IsGetNullable = false;
            info[2].IsSetNullable = false;
            info[3] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>(
                options,
                new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto)obj).DefaultEventTypes,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto)obj).DefaultEventTypes = value!,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "DefaultEventTypes",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto).GetProperty("DefaultEventTypes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>), global::System.Array.Empty<global::System.Type>(), null),
                });
            info[3].IsGetNullable = false;
            info[3].IsSetNullable = false;
            // Filter follows the same non-nullable, no-custom-converter pattern as Calendar, with
            // no ignore condition or number handling of its own.
            info[4] = JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Scheduler.EventFilterDto>(
                options,
                new()
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto)obj).Filter,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto)obj).Filter = value!,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Filter",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto).GetProperty("Filter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Scheduler.EventFilterDto), global::System.Array.Empty<global::System.Type>(), null),
                });
            info[4].IsGetNullable = false;
            info[4].IsSetNullable = false;
            // The caller receives all five entries filled; none of the slots is left null.
            return info;
        }

        /// <summary>
        /// Writes a CalendarDetailDto without consulting the property metadata, emitting every
        /// property unconditionally, so an ignore condition or renamed property added to the
        /// metadata would not affect this path.
        /// </summary>
        private void CalendarDetailDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto? value)
        {
            // A null instance becomes the JSON literal null instead of an empty object, and
            // nothing after this point is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The property names come from precomputed fields, so each name is not re-encoded on
            // every write; each name is followed at once by its value, which the typed handler for
            // that property writes, including its own null case.
            writer.WritePropertyName(PropName_calendar);
            CalendarDtoSerializeHandler(writer, value.Calendar);
            writer.WritePropertyName(PropName_resources);
            IReadOnlyListResourceDtoSerializeHandler(writer, value.Resources);
            writer.WritePropertyName(PropName_defaultEventRoles);
            IReadOnlyListCalendarEventRoleDtoSerializeHandler(writer, value.DefaultEventRoles);
            writer.WritePropertyName(PropName_defaultEventTypes);
            IReadOnlyListCalendarLookupOptionDtoSerializeHandler(writer, value.DefaultEventTypes);
            writer.WritePropertyName(PropName_filter);
            EventFilterDtoSerializeHandler(writer, value.Filter);
            // Closes the object opened above; with five properties the output has the shape
            // {"calendar-name": ..., ...} in the fixed order Calendar, Resources,
            // DefaultEventRoles, DefaultEventTypes, Filter.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Exposes the CalendarDto type info for typed serializer calls, resolving it once through
        /// the options and keeping it in the backing field.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.CalendarDto> CalendarDto
        {
            // The null-coalescing assignment is not locked, so two threads reading this for the
            // first time may each ask Options.GetTypeInfo and the later write wins; later reads
            // return the stored instance.
            get => _CalendarDto ?? (_CalendarDto = (JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.CalendarDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDto)));
        }

        /// <summary>
        /// Produces the type info for CalendarDto, either taken over from a converter registered on
        /// the options or built here from object metadata.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.CalendarDto> Create_CalendarDto(JsonSerializerOptions options)
        {
            // When the options carry a custom converter that handles CalendarDto, the info comes
            // from that converter and the metadata block below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.CalendarDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.CalendarDto> jsonTypeInfo))
            {
                // Property metadata is supplied through a lambda, so CalendarDtoPropInit runs only
                // when the serializer first needs the properties, and it uses the options captured
                // here rather than the argument the lambda receives.
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.CalendarDto>
                {
                    // Instances are made with the parameterless constructor, and no parameterized
                    // constructor is offered, so deserialization creates the object first and then
                    // fills it through setters.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Scheduler.CalendarDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CalendarDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, global::System.Array.Empty<global::System.Type>()),
                    SerializeHandler = CalendarDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // The object info also wires in CalendarDtoSerializeHandler as the direct writing
                // path and empty polymorphism options, so no derived-type discriminators apply.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Leaves number handling at its default for the type as a whole; the options' own
                // setting still governs numbers.
                jsonTypeInfo.NumberHandling = default;
            }

            // Runs on both branches, so even a converter-derived info is tied back to this context
            // as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
