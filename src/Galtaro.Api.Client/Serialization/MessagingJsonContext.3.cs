/*
 * Supplies System.Text.Json contract metadata for a messaging thread list, date/time and Guid
 * values, and two channel request types. Each public property fetches its contract from Options on
 * first read and keeps it in a backing field. Each matching Create_ method builds a contract from
 * the passed options unless TryGetTypeInfoForRuntimeCustomConverter supplies one, then stamps this
 * context as its originating resolver. For the list and the request objects, the method also
 * attaches a serialize handler that writes JSON straight to a Utf8JsonWriter. The list handler
 * delegates each element to MessageThreadDtoSerializeHandler, and the request handler serializes
 * its one field through the MessageTypeFlags contract.
 */
#pragma warning disable CA1507
#nullable enable annotations
#nullable disable warnings

// Suppress warnings about [Obsolete] member usage in generated code.
#pragma warning disable CS0612, CS0618

namespace Galtaro.Api.Client.Serialization
{
    public partial class MessagingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the contract for an immutable list of message threads. When
        /// TryGetTypeInfoForRuntimeCustomConverter reports a contract, that contract is used as is,
        /// and the collection setup below is skipped.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>> Create_ImmutableListMessageThreadDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A false result leaves jsonTypeInfo to be assigned inside the block. Either way, it
            // is non-null by the time OriginatingResolver is set.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>>? jsonTypeInfo))
            {
                // ObjectCreator stays null because an ImmutableList cannot be filled in place.
                // Reading relies on the factory passed in the next statement, and writing goes
                // through the handler named here.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = ImmutableListMessageThreadDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                // On deserialization the elements are gathered first, then turned into the list in
                // one step by ImmutableList.CreateRange. For example, a JSON array of three thread
                // objects yields a three-element list in document order.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateImmutableEnumerableInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>, global::Galtaro.Data.Dto.Messaging.MessageThreadDto>(options, collectionInfo, static (c) => global::System.Collections.Immutable.ImmutableList.CreateRange<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>(c));
                // Default number handling means numbers are not read from or written as JSON
                // strings at the collection level.
                jsonTypeInfo.NumberHandling = default;
            }

            // Records this context as the resolver that produced the contract. This runs on both
            // branches, so a contract taken from a runtime converter is stamped too.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes the list directly to the writer without going through a converter. A null list
        /// becomes the JSON literal null, and an empty list becomes [].
        /// </summary>
        private void ImmutableListMessageThreadDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>? value)
        {
            // This check must come before WriteStartArray. Otherwise a null list would open an
            // array and then fail when enumerated.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // Elements are written in list order, each through the element handler. A null element
            // is passed on to that handler unchanged.
            foreach (global::Galtaro.Data.Dto.Messaging.MessageThreadDto element in value)
            {
                MessageThreadDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> DateTime
        {
            // The first read asks Options for the DateTime contract and casts it to the typed
            // form. Later reads return the contract already stored in _DateTime without asking
            // Options again.
            get => _DateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>)Options.GetTypeInfo(typeof(global::System.DateTime));
        }

        /// <summary>
        /// DateTime is a plain value, so its contract wraps a single built-in converter rather than
        /// describing properties.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> Create_DateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>? jsonTypeInfo))
            {
                // Uses the library's built-in DateTime converter for the value's text form.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTime>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?> NullableDateTime
        {
            // Same lazy fetch-and-store pattern as DateTime, kept in _NullableDateTime.
            get => _NullableDateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?>)Options.GetTypeInfo(typeof(global::System.DateTime?));
        }

        /// <summary>
        /// The nullable contract is layered over the DateTime converter taken from the given
        /// options. A converter registered there for DateTime therefore also shapes nullable
        /// values.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?> Create_NullableDateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?>? jsonTypeInfo))
            {
                // GetNullableConverter wraps the underlying DateTime converter. A JSON null reads
                // as a null DateTime?, and a present value is written with the same text as a
                // plain DateTime.
                global::System.Text.Json.Serialization.JsonConverter? converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateTime>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTime?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset> DateTimeOffset
        {
            // Lazy fetch of the DateTimeOffset contract, kept in _DateTimeOffset after the first
            // read.
            get => _DateTimeOffset ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset>)Options.GetTypeInfo(typeof(global::System.DateTimeOffset));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset> Create_DateTimeOffset(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTimeOffset>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset>? jsonTypeInfo))
            {
                // Uses the library's built-in DateTimeOffset converter, which keeps the offset
                // part of the value.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTimeOffset>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeOffsetConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset?> NullableDateTimeOffset
        {
            // Lazy fetch of the nullable DateTimeOffset contract, kept in _NullableDateTimeOffset.
            get => _NullableDateTimeOffset ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset?>)Options.GetTypeInfo(typeof(global::System.DateTimeOffset?));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset?> Create_NullableDateTimeOffset(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTimeOffset?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset?>? jsonTypeInfo))
            {
                // Wraps the DateTimeOffset converter resolved from these options, so null and
                // non-null values follow the same rule as for nullable DateTime.
                global::System.Text.Json.Serialization.JsonConverter? converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateTimeOffset>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTimeOffset?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Guid> Guid
        {
            // Lazy fetch of the Guid contract, kept in _Guid.
            get => _Guid ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Guid>)Options.GetTypeInfo(typeof(global::System.Guid));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Guid> Create_Guid(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Guid>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Guid>? jsonTypeInfo))
            {
                // Uses the library's built-in Guid converter for reading and writing the value as
                // a JSON string.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Guid>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GuidConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest> SetChannelMessageTypesRequest
        {
            // Lazy fetch of the request contract, kept in _SetChannelMessageTypesRequest.
            get => _SetChannelMessageTypesRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest>)Options.GetTypeInfo(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest));
        }

        /// <summary>
        /// Builds an object contract for the message-types request unless a runtime converter
        /// already supplies one.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest> Create_SetChannelMessageTypesRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest>? jsonTypeInfo))
            {
                // Reading creates the object with its parameterless constructor and then sets
                // properties. The property list is built only when the library first asks for it,
                // through the initializer lambda, which captures the options passed to this
                // method.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MessagingJsonContext.SetChannelMessageTypesRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SetChannelMessageTypesRequestSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // CreateObjectInfo combines the creator, the deferred property list and the direct
                // serialize handler into one contract.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest>(options, objectInfo);
                // No number handling is applied at the object level, so MessageTypes keeps the
                // handling set by its own property metadata.
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the request's one serializable member. The array length of 1 must match the
        /// number of entries filled below, or a slot would be left null.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SetChannelMessageTypesRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            // The entry types the member as MessageTypeFlags. The getter and setter cast the boxed
            // object back to the request type, avoiding reflection when values are read or
            // written.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Messaging.MessageTypeFlags>
            {
                // IsProperty and IsPublic state that MessageTypes is a public property, not a
                // field. IsVirtual false means it is not overridden.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest)obj).MessageTypes,
                Setter = static (obj, value) => ((global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest)obj).MessageTypes = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MessageTypes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest).GetProperty("MessageTypes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Galtaro.Data.Dto.Messaging.MessageTypeFlags), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Turns the descriptive values into a live property contract bound to these options.
            // With no Converter given, MessageTypes uses whatever converter the options resolve
            // for MessageTypeFlags.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Messaging.MessageTypeFlags>(options, info0);

            return properties;
        }

        /// <summary>
        /// Writes the request as a one-member JSON object. A null request becomes the JSON literal
        /// null, with no braces.
        /// </summary>
        private void SetChannelMessageTypesRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The member name comes from the stored PropName_messageTypes value. Its text, not the
            // PropertyName in the metadata above, is what this handler emits.
            writer.WritePropertyName(PropName_messageTypes);
            // The flags value is written through the context's MessageTypeFlags contract, so its
            // JSON form follows that contract's converter.
            global::System.Text.Json.JsonSerializer.Serialize<global::Galtaro.Data.Dto.Messaging.MessageTypeFlags>(writer, value.MessageTypes, MessageTypeFlags);

            // Closing the object is required to keep the writer's nesting balanced after the
            // single member.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest> SetChannelMonitorsRequest
        {
            // Lazy fetch of the monitors request contract, kept in _SetChannelMonitorsRequest.
            get => _SetChannelMonitorsRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest>)Options.GetTypeInfo(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest));
        }

        /// <summary>
        /// Uses the same construction steps as the message-types request. The property list comes
        /// from SetChannelMonitorsRequestPropInit, and direct writing goes through
        /// SetChannelMonitorsRequestSerializeHandler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest> Create_SetChannelMonitorsRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest>? jsonTypeInfo))
            {
                // Reading creates the request with its parameterless constructor before setting
                // properties. The constructor lookup reflects over public and non-public instance
                // constructors that take no arguments.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MessagingJsonContext.SetChannelMonitorsRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SetChannelMonitorsRequestSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // The resulting contract gets default number handling, and like every contract
                // here, it is stamped with this context as its originating resolver.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
