/*
 * Supplies System.Text.Json contract metadata for two location DTOs, TeamAppointmentPinDto and
 * TeamAppointmentsDto, on the LocationJsonContext serializer context. Each public property
 * resolves its JsonTypeInfo through Options on first use and caches it. Each Create_ method builds
 * that metadata: a runtime converter registered in the options takes precedence, and otherwise the
 * method describes construction, per-property accessors and a direct-write serialize handler. For
 * the pin DTO, TeamAppointmentPinDtoPropInit lists seven properties in the same order that
 * TeamAppointmentPinDtoSerializeHandler writes them, and the appointments DTO follows the same
 * construction path through its own initializer and handler.
 */
#nullable restore
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable IDE0060 // Remove unused parameter

namespace Galtaro.Api.Client.Serialization
{
    public partial class LocationJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto> TeamAppointmentPinDto
        {
            #nullable disable annotations
            // Resolves through Options rather than calling Create_TeamAppointmentPinDto directly,
            // so the resolver chain configured on the options decides the metadata, and the result
            // is cached in _TeamAppointmentPinDto. The ??= is not atomic, so two threads making a
            // first call may both resolve, and the later assignment wins.
            get => _TeamAppointmentPinDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto));
            #nullable enable annotations
        }

        /// <summary>
        /// Builds the metadata for TeamAppointmentPinDto against the given options. If the options
        /// supply a converter, that converter is used; otherwise an object contract is assembled
        /// from the accessors in TeamAppointmentPinDtoPropInit and the direct writer
        /// TeamAppointmentPinDtoSerializeHandler. Either way the result is stamped with this
        /// context as its originating resolver.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto> Create_TeamAppointmentPinDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options carry a converter that handles TeamAppointmentPinDto, the helper
            // returns metadata wrapping that converter and skips the whole object description
            // below, so a custom converter overrides the property-based contract.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto>? jsonTypeInfo))
            {
                // Every member of this description is a delegate, a factory or a plain value, so
                // no reflection runs and no property is read until the serializer asks for it.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto>
                {
                    // Deserialization relies on this parameterless construction: the static lambda
                    // creates the empty instance, and the property setters then fill it.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto(),
                    PropertyMetadataInitializer = _ => TeamAppointmentPinDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = TeamAppointmentPinDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                // Turns the description into a JsonTypeInfo bound to options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto>(options, objectInfo);
                // Null means the type adds no number handling of its own, so the options' setting
                // stays in force for its numeric members.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set on both branches, so even converter-backed metadata records this context
            // as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Returns one JsonPropertyInfo for each serialized member of TeamAppointmentPinDto, in the
        /// fixed order EventId, Title, StartTime, EndTime, Latitude, Longitude, Address. Each entry
        /// is built from a value bag that names the member and gives its CLR type, typed getter and
        /// setter delegates, and a deferred reflection hook for attributes.
        /// JsonMetadataServices.CreatePropertyInfo then converts the bag.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] TeamAppointmentPinDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of slots filled below, because a slot left unset
            // would stay null in the returned array.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

            // All seven entries share the same settings: a public, non-virtual property with no
            // JsonInclude, no extension data, no ignore condition, no custom converter, and no
            // property-level name or number handling. The options' naming policy and defaults
            // therefore apply to each one.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // The getter and setter cast the untyped object to TeamAppointmentPinDto. The
                // trailing ! only silences nullable warnings and has no effect at run time.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).EventId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).EventId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto).GetProperty("EventId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Converter is null, so EventId, an int, gets its converter from the options.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Title is a reference-typed string, unlike the value-typed members around it, so it
            // can hold null.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).Title!,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).Title = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // These two lines mark Title as non-nullable for both reading and writing. The
            // serializer consults these flags when the options enable RespectNullableAnnotations.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // StartTime and EndTime use the DateTime converter from the options when they are read
            // or written through this metadata.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).StartTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).StartTime = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StartTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto).GetProperty("StartTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).EndTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).EndTime = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EndTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto).GetProperty("EndTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            // Latitude and Longitude are doubles. With number handling left null, the options
            // decide whether quoted numbers or named literals such as "NaN" are accepted.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).Latitude,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).Latitude = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Latitude",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto).GetProperty("Latitude", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).Longitude,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).Longitude = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Longitude",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto).GetProperty("Longitude", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            // Address is the second string member, but unlike Title it gets no nullability flags
            // after creation, so it keeps what CreatePropertyInfo derives.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).Address!,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto)obj).Address = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Address",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto).GetProperty("Address", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

            // The serializer uses this array as the contract's property list, both for
            // metadata-driven writing and for matching names while reading.
            return properties;
        }

        /// <summary>
        /// Writes one DTO as a JSON object with its seven members in the same order as
        /// TeamAppointmentPinDtoPropInit. It uses the names held in the PropName_ fields instead of
        /// looking up property metadata.
        /// </summary>
        private void TeamAppointmentPinDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Location.TeamAppointmentPinDto? value)
        {
            // A null reference becomes the JSON literal null rather than an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The int is written as a bare JSON number, so an EventId of 42 produces 42.
            writer.WriteNumber(PropName_eventId, value.EventId);
            writer.WriteString(PropName_title, value.Title);
            // Utf8JsonWriter writes each DateTime as an ISO 8601 string whose suffix follows its
            // Kind: a UTC value ends in Z, a local value carries its offset, and an unspecified
            // value has no suffix.
            writer.WriteString(PropName_startTime, value.StartTime);
            writer.WriteString(PropName_endTime, value.EndTime);
            // The coordinates are written as JSON numbers. Utf8JsonWriter throws if a value is NaN
            // or infinite, so a pin holding either cannot be written through this path.
            writer.WriteNumber(PropName_latitude, value.Latitude);
            writer.WriteNumber(PropName_longitude, value.Longitude);
            writer.WriteString(PropName_address, value.Address);
            // This call closes the object opened by WriteStartObject, and the two calls must stay
            // paired for the output to be one complete object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Location.TeamAppointmentsDto> TeamAppointmentsDto
        {
            #nullable disable annotations
            // The same cached lookup through Options as for the pin DTO, here for
            // TeamAppointmentsDto, stored in _TeamAppointmentsDto.
            get => _TeamAppointmentsDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Location.TeamAppointmentsDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentsDto));
            #nullable enable annotations
        }

        /// <summary>
        /// Mirrors Create_TeamAppointmentPinDto for TeamAppointmentsDto. A converter from the
        /// options wins; otherwise the contract is assembled from a parameterless constructor,
        /// TeamAppointmentsDtoPropInit and TeamAppointmentsDtoSerializeHandler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Location.TeamAppointmentsDto> Create_TeamAppointmentsDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // As for the pin DTO, a converter found in the options replaces the object description
            // below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Location.TeamAppointmentsDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Location.TeamAppointmentsDto>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Location.TeamAppointmentsDto>
                {
                    // Creates the empty instance that deserialization then fills through the
                    // property setters.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Location.TeamAppointmentsDto(),
                    PropertyMetadataInitializer = _ => TeamAppointmentsDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentsDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = TeamAppointmentsDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Location.TeamAppointmentsDto>(options, objectInfo);
                // No type-level number handling is set, so numeric members follow the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // The result is attributed to this context on either branch before it is returned.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0162 // Unreachable code
#pragma warning restore CS0219 // Variable assigned but never used
#pragma warning restore IDE0060 // Remove unused parameter
#nullable disable
