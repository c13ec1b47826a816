/*
 * Supplies System.Text.Json contracts for several List<T> types, one ImmutableList<T> and the date
 * and time value types DateOnly, DateTime and TimeOnly. Each public property fetches its contract
 * once through Options.GetTypeInfo and caches it in a private field. Each Create_ method builds a
 * contract for the given options: it first lets TryGetTypeInfoForRuntimeCustomConverter supply
 * one, and otherwise describes the collection or value type itself. Collection contracts carry a
 * handler that writes the JSON array straight to a Utf8JsonWriter, passing each element to that
 * element type's handler or to a writer primitive. Every Create_ method marks this context as the
 * originating resolver before returning.
 */
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable IDE0055 // Fix formatting
#pragma warning disable IDE1006 // Naming rule violation
#pragma warning disable CS8612  // Nullability of reference types in implicit interface implementations
#pragma warning disable CS1591  // Missing XML comment for publicly visible type or member
#pragma warning disable CS0612  // Member is obsolete but not flagged
#pragma warning disable CS0618  // Member is obsolete but explicitly used
#pragma warning disable IDE0007 // Use implicit type
#nullable disable annotations
namespace Galtaro.Api.Client.Serialization
{
    public partial class EventJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {

        /// <summary>
        /// Builds the List&lt;EventRoleDto&gt; contract for the given options. If the runtime check
        /// yields a contract, that contract is kept unchanged. Otherwise a list contract is built
        /// from an empty-list factory and the direct-write handler below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.EventRoleDto>> Create_ListEventRoleDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the check returns true, its contract is kept and the block is skipped. If it
            // returns false, the block replaces the out value with the contract built here. Either
            // way jsonTypeInfo holds a contract by the time it is marked and returned.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.EventRoleDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.EventRoleDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.EventRoleDto>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.EventRoleDto>>
                {
                    // Reading starts from this fresh empty list and adds each array element in
                    // turn. A JSON [] therefore yields an empty list, while a JSON null leaves the
                    // value null.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.EventRoleDto>(),
                    SerializeHandler = ListEventRoleDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // CreateListInfo gets both the collection type and the element type. That lets the
                // contract pair the EventRoleDto element contract from the same options with the
                // list factory and handler above.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.EventRoleDto>, global::Galtaro.Data.Dto.Events.EventRoleDto>(options, objectInfo);
                // Number handling stays at its type's default value, so this contract asks for no
                // quoted or named numbers of its own.
                jsonTypeInfo.NumberHandling = default;
            }
            // This runs after the if, so the contract from the runtime check and the one built
            // here are both tagged with this context as their source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes a List&lt;EventRoleDto&gt; without going through a converter. A null list becomes
        /// the JSON literal null. Any other list becomes an array whose items come from
        /// EventRoleDtoSerializeHandler, so two roles give [ {...}, {...} ] and an empty list gives
        /// [].
        /// </summary>
        private void ListEventRoleDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.EventRoleDto> value)
        {
            // A null list is written as a single null token and the method returns at once, so no
            // array brackets are opened.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();

            // The indexed loop visits elements from 0 to Count - 1, so the JSON array keeps the
            // list's order.
            for (int i = 0; i < value.Count; i++)
            {
                EventRoleDtoSerializeHandler(writer, value[i]);
            }

            // Every WriteStartArray above is paired with this call on the non-null path, so the
            // writer is back at the depth it started at.
            writer.WriteEndArray();
        }
        /// <summary>
        /// Holds the List&lt;PriorityDto&gt; contract once ListPriorityDto has been read. It stays
        /// null until then.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>>? _ListPriorityDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.Collections.Generic.List&lt;T&gt;"/> where T : <see cref="global::Galtaro.Data.Dto.Events.PriorityDto"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>> ListPriorityDto
        {
            // Thanks to ??=, only the first read asks the options' resolver chain, and later reads
            // return the cached instance. The cast expects the resolver to return this exact
            // generic contract type; any other type would throw InvalidCastException here.
            get => _ListPriorityDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>));
        }

        /// <summary>
        /// Builds the List&lt;PriorityDto&gt; contract in the same two-step way. A runtime-supplied
        /// contract wins, and otherwise a list contract with an empty-list factory and the handler
        /// below is built.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>> Create_ListPriorityDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>>
                {
                    // Each read creates its own empty list, so deserialized results never share a
                    // list instance.
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>(),
                    SerializeHandler = ListPriorityDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto>, global::Galtaro.Data.Dto.Events.PriorityDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            // The originating-resolver mark is applied on both branches, as for the other lists in
            // this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes null for a null list, and otherwise an array of PriorityDto items in index order.
        /// A three-item list gives an array of three objects, each written by
        /// PriorityDtoSerializeHandler.
        /// </summary>
        private void ListPriorityDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Events.PriorityDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // Each element goes to the PriorityDto handler, which writes one JSON value per
                // element inside the open array.
                PriorityDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Caches the List&lt;EventAdornmentEditDto&gt; contract for the ListEventAdornmentEditDto
        /// property. It is empty until the first read.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>>? _ListEventAdornmentEditDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.Collections.Generic.List&lt;T&gt;"/> where T : <see cref="global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>> ListEventAdornmentEditDto
        {
            // This is resolved once and reused afterwards; see the cast rule on the PriorityDto
            // property.
            get => _ListEventAdornmentEditDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>));
        }

        /// <summary>
        /// Builds the List&lt;EventAdornmentEditDto&gt; contract. It is taken from the runtime
        /// check when that succeeds, and otherwise from a list description tied to
        /// ListEventAdornmentEditDtoSerializeHandler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>> Create_ListEventAdornmentEditDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>>
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>(),
                    SerializeHandler = ListEventAdornmentEditDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // Here the element type is EventAdornmentEditDto, so each array element is read
                // and written with that type's contract from these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>, global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// A null value yields null. Otherwise the items are written as one array, in list order,
        /// each through EventAdornmentEditDtoSerializeHandler.
        /// </summary>
        private void ListEventAdornmentEditDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventAdornmentEditDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                EventAdornmentEditDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Caches the List&lt;SearchColumnFilter&gt; contract and is filled on the first read of
        /// ListSearchColumnFilter.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>>? _ListSearchColumnFilter;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.Collections.Generic.List&lt;T&gt;"/> where T : <see cref="global::Galtaro.Data.Dto.Search.SearchColumnFilter"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>> ListSearchColumnFilter
        {
            // The first read resolves the contract through Options and stores it, so repeated
            // reads skip the resolver chain.
            get => _ListSearchColumnFilter ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>));
        }

        /// <summary>
        /// Builds the List&lt;SearchColumnFilter&gt; contract. It uses the runtime check's contract
        /// if there is one, and otherwise a list contract with an empty-list factory and the
        /// handler below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>> Create_ListSearchColumnFilter(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>>
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>(),
                    SerializeHandler = ListSearchColumnFilterSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>, global::Galtaro.Data.Dto.Search.SearchColumnFilter>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes null for a null list. Otherwise it writes an array with one entry per filter in
        /// index order, each produced by SearchColumnFilterSerializeHandler. For two filters the
        /// output is [ {...}, {...} ].
        /// </summary>
        private void ListSearchColumnFilterSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                SearchColumnFilterSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Caches the List&lt;int&gt; contract behind the ListInt32 property.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>>? _ListInt32;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.Collections.Generic.List&lt;T&gt;"/> where T : <see cref="int"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>> ListInt32
        {
            // The contract is resolved once from Options, then returned from the field on every
            // later read.
            get => _ListInt32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<int>));
        }

        /// <summary>
        /// Builds the List&lt;int&gt; contract. The element type is int, so elements need no object
        /// contract, and the handler below writes them as plain numbers.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>> Create_ListInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<int>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<int>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<int>>
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<int>(),
                    SerializeHandler = ListInt32SerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<int>, int>(options, objectInfo);
                // With number handling left at its default, numbers are expected as bare JSON
                // numbers. This matches the handler below, which never quotes them.
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes a List&lt;int&gt; as a JSON array of numbers, or null for a null list. The list
        /// {3, 7} becomes [3,7], and an empty list becomes [].
        /// </summary>
        private void ListInt32SerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<int> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // WriteNumberValue emits each int as a bare number token with no quotes.
                writer.WriteNumberValue(value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Caches the List&lt;string&gt; contract behind the ListString property.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>>? _ListString;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.Collections.Generic.List&lt;T&gt;"/> where T : <see cref="string"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> ListString
        {
            // This is fetched through Options on the first read and reused afterwards.
            get => _ListString ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<string>));
        }

        /// <summary>
        /// Builds the List&lt;string&gt; contract: a runtime-supplied one if the check succeeds,
        /// and otherwise a list contract whose handler writes each element with WriteStringValue.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> Create_ListString(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<string>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<string>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<string>>
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<string>(),
                    SerializeHandler = ListStringSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<string>, string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes a List&lt;string&gt; as a JSON array of strings, or null for a null list. The
        /// list {"a", "b"} becomes ["a","b"].
        /// </summary>
        private void ListStringSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<string> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // Each element is written as a JSON string token, in index order.
                writer.WriteStringValue(value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Caches the ImmutableList&lt;EventInformationDto&gt; contract for its property.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto>>? _ImmutableListEventInformationDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.Collections.Immutable.ImmutableList&lt;global::Galtaro.Data.Dto.Events.EventInformationDto&gt;"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto>> ImmutableListEventInformationDto
        {
            // This is resolved lazily through Options and kept for later reads.
            get => _ImmutableListEventInformationDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto>));
        }

        /// <summary>
        /// Builds the ImmutableList&lt;EventInformationDto&gt; contract. Unlike the List&lt;T&gt;
        /// contracts, it cannot fill an empty instance in place, so it uses a factory that builds
        /// the final list from the values that were read.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto>> Create_ImmutableListEventInformationDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto>>
                {
                    // No ObjectCreator is given, because an ImmutableList is not filled by adding
                    // to an empty instance. Reading relies on the factory passed to
                    // CreateImmutableEnumerableInfo instead.
                    ObjectCreator = null,
                    SerializeHandler = ImmutableListEventInformationDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // While reading, the elements are collected first and then handed to
                // ImmutableList.CreateRange in array order. A three-element JSON array gives an
                // ImmutableList with Count 3 and the same order.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateImmutableEnumerableInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto>, global::Galtaro.Data.Dto.Events.EventInformationDto>(
                    options,
                    objectInfo,
                    static values => global::System.Collections.Immutable.ImmutableList.CreateRange<global::Galtaro.Data.Dto.Events.EventInformationDto>(values));
                jsonTypeInfo.NumberHandling = default;
            }
            // The originating-resolver mark is set on both paths, as for the List<T> contracts.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes null for a null list. Otherwise it writes an array of EventInformationDto items
        /// produced by EventInformationDtoSerializeHandler.
        /// </summary>
        private void ImmutableListEventInformationDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Events.EventInformationDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();

            // The list is walked with its enumerator, which yields items from first to last. An
            // ImmutableList is tree-based, so this avoids repeated indexer lookups.
            foreach (global::Galtaro.Data.Dto.Events.EventInformationDto item in value)
            {
                EventInformationDtoSerializeHandler(writer, item);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Caches the DateOnly contract behind the DateOnly property.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly>? _DateOnly;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.DateOnly"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly> DateOnly
        {
            // This is resolved once through Options and cached. The property name matches the type
            // name, which is why the full global::System.DateOnly spelling is used inside this
            // class.
            get => _DateOnly ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly>)Options.GetTypeInfo(typeof(global::System.DateOnly));
        }

        /// <summary>
        /// Builds the DateOnly contract. Unless the runtime check supplies one, it is a plain value
        /// contract with no properties.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly> Create_DateOnly(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateOnly>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly> jsonTypeInfo))
            {
                // The library's built-in DateOnlyConverter reads and writes the whole value as one
                // JSON token, so no serialize handler or property list is needed.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateOnly>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateOnlyConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Caches the DateOnly? contract behind the NullableDateOnly property.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly?>? _NullableDateOnly;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.Nullable&lt;T&gt;"/> where T is <see cref="global::System.DateOnly"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly?> NullableDateOnly
        {
            // The first read resolves the contract for the nullable type through Options; later
            // reads reuse the stored field.
            get => _NullableDateOnly ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly?>)Options.GetTypeInfo(typeof(global::System.DateOnly?));
        }

        /// <summary>
        /// Builds the DateOnly? contract. It reuses the options' DateOnly converter rather than
        /// fixing one here.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly?> Create_NullableDateOnly(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateOnly?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly?> jsonTypeInfo))
            {
                // GetNullableConverter wraps the DateOnly converter that the options resolve. Any
                // DateOnly converter registered in the options therefore also governs DateOnly?
                // values, and a JSON null maps to a null value.
                global::System.Text.Json.Serialization.JsonConverter converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateOnly>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateOnly?>(options, converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Caches the DateTime contract behind the DateTime property.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>? _DateTime;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.DateTime"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> DateTime
        {
            // This is resolved through Options on the first read and stored. As with DateOnly, the
            // property shares its type's name, so the type is always written with its full
            // global:: path.
            get => _DateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>)Options.GetTypeInfo(typeof(global::System.DateTime));
        }

        /// <summary>
        /// Builds the DateTime contract. Unless the runtime check supplies one, it is a value
        /// contract backed by the library's built-in DateTimeConverter.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> Create_DateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTime>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Caches the DateTime? contract behind the NullableDateTime property.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?>? _NullableDateTime;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.Nullable&lt;T&gt;"/> where T is <see cref="global::System.DateTime"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?> NullableDateTime
        {
            // This is fetched once through Options for the nullable type and then returned from
            // the field.
            get => _NullableDateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?>)Options.GetTypeInfo(typeof(global::System.DateTime?));
        }

        /// <summary>
        /// Builds the DateTime? contract in the same way as the DateOnly? one, by wrapping
        /// whichever DateTime converter the options resolve.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?> Create_NullableDateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?> jsonTypeInfo))
            {
                // Because the underlying converter comes from the options and not from the fixed
                // DateTimeConverter, a custom DateTime converter in the options also applies to
                // DateTime? values.
                global::System.Text.Json.Serialization.JsonConverter converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateTime>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTime?>(options, converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Caches the TimeOnly contract behind the TimeOnly property.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.TimeOnly>? _TimeOnly;
        /// <summary>
        /// Defines the source generated JSON serialization contract for <see cref="global::System.TimeOnly"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.TimeOnly> TimeOnly
        {
            // The first read asks Options for the TimeOnly contract and stores it, and later reads
            // return the stored instance. The cast requires the resolver to return a
            // JsonTypeInfo<TimeOnly>.
            get => _TimeOnly ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.TimeOnly>)Options.GetTypeInfo(typeof(global::System.TimeOnly));
        }
    }
}
#pragma warning restore CS0162 // Unreachable code detected
#pragma warning restore IDE0055 // Fix formatting
#pragma warning restore IDE1006 // Naming rule violation
#pragma warning restore CS8612  // Nullability of reference types in implicit interface implementations
#pragma warning restore CS1591  // Missing XML comment for publicly visible type or member
#pragma warning restore CS0612  // Member is obsolete but not flagged
#pragma warning restore CS0618  // Member is obsolete but explicitly used
#pragma warning restore IDE0007 // Use implicit type
