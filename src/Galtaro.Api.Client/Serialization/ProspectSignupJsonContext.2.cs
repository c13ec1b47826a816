#pragma warning disable CS0162, CS0219, IL2026, IL3050, SYSLIB1104

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.ProspectSignup;
    using global::Galtaro.Data.Dto.Scheduler;

    public partial class ProspectSignupJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the List&lt;SignupFormDto&gt; metadata for the given options. The result comes
        /// either from the runtime-converter helper or from a new collection description, and in
        /// both cases it is returned marked with this context.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>> Create_ListSignupFormDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper returns true, its jsonTypeInfo is used unchanged apart from
            // OriginatingResolver, so none of the collection setup below runs. The metadata is
            // built here only when the helper returns false.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>> jsonTypeInfo))
            {
                // ObjectCreator gives deserialization an empty List to fill, and SerializeHandler
                // is the direct writer below. The empty JsonPolymorphismOptions with no classifier
                // factory registers no derived item types.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>(),
                    SerializeHandler = ListSignupFormDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // CreateListInfo combines the options with this description and names
                // SignupFormDto as the item type, so the item metadata comes from the same
                // options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>, global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>(options, objectInfo);
                // Assigning default (null) leaves the list with no number-handling override of its
                // own, so the options-level setting applies.
                jsonTypeInfo.NumberHandling = default;
            }

            // This line sits outside the if so that helper-supplied and locally built metadata are
            // both marked as coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes a list straight to the writer. A null list becomes the JSON literal null, an
        /// empty list becomes [], and a list of two forms becomes an array of two objects in list
        /// order.
        /// </summary>
        private void ListSignupFormDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>? value)
        {
            // The null check comes before WriteStartArray, so a null list produces a single null
            // token rather than an array.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // Count is re-read on every pass, and items are written in their stored order.
            for (int i = 0; i < value.Count; i++)
            {
                // Each form is written by SignupFormDtoSerializeHandler on the same writer, so its
                // output becomes the next element inside the open array.
                this.SignupFormDtoSerializeHandler(writer, value[i]);
            }

            // Closing the array after the loop keeps the writer's start and end tokens balanced
            // for the caller that continues writing.
            writer.WriteEndArray();
        }

        /// <summary>
        /// The first read asks Options.GetTypeInfo for List&lt;SignupMatchDto&gt;, casts the
        /// untyped result to the typed form and stores it in _ListSignupMatchDto. Later reads find
        /// the field non-null and return the stored instance without consulting the options.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>> ListSignupMatchDto => this._ListSignupMatchDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>));

        /// <summary>
        /// Uses the same construction as the other list types, here for SignupMatchDto items: the
        /// helper's result first, otherwise a list description built against the options.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>> Create_ListSignupMatchDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>(),
                    SerializeHandler = ListSignupMatchDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The second type argument must match the list's item type, because it decides
                // which item metadata the options resolve for each element.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>, global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// A null list is written as null. Otherwise the method writes [, then each match through
        /// SignupMatchDtoSerializeHandler, then ]. A list of three matches yields a three-element
        /// array.
        /// </summary>
        private void ListSignupMatchDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                this.SignupMatchDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// This is the cached typed accessor for List&lt;SignupSubmissionDto&gt;. A null backing
        /// field means the lookup has not yet run.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>> ListSignupSubmissionDto => this._ListSignupSubmissionDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>> Create_ListSignupSubmissionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // TryGetTypeInfoForRuntimeCustomConverter gets the first chance to supply
            // List<SignupSubmissionDto> metadata for these options.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>(),
                    SerializeHandler = ListSignupSubmissionDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>, global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Submission lists serialize as arrays of whatever SignupSubmissionDtoSerializeHandler
        /// writes for each item. A null list is written as null, not as [].
        /// </summary>
        private void ListSignupSubmissionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                this.SignupSubmissionDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// This accessor covers lists of CalendarLookupOptionDto from the Scheduler namespace and
        /// is resolved and cached the same way as the signup lists.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>> ListCalendarLookupOptionDto => this._ListCalendarLookupOptionDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>> Create_ListCalendarLookupOptionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>(),
                    SerializeHandler = ListCalendarLookupOptionDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Builds the same list metadata as above, with CalendarLookupOptionDto as the item
                // type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>, global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void ListCalendarLookupOptionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // Each option is written by CalendarLookupOptionDtoSerializeHandler inside the
                // array opened above, keeping the list's order.
                this.CalendarLookupOptionDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// This is the cached accessor for List&lt;int&gt;, filled on first read.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>> ListInt32 => this._ListInt32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<int>));

        /// <summary>
        /// Unlike the DTO lists, int items need no per-type handler, so the list's handler writes
        /// the numbers itself.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>> Create_ListInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<int>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<int>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<int>(),
                    SerializeHandler = ListInt32SerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The second type argument, int, is the item type the list metadata uses when
                // reading elements.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<int>, int>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void ListInt32SerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<int>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // Each int is written with WriteNumberValue as a bare JSON number, so a list
                // holding 3 and 7 becomes [3,7].
                writer.WriteNumberValue(value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// This is the cached accessor for List&lt;string&gt;, filled on first read.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> ListString => this._ListString ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<string>));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> Create_ListString(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<string>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<string>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<string>> objectInfo = new()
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
        private void ListStringSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<string>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // WriteStringValue escapes each string with the writer's encoder and writes a null
                // element as the JSON literal null. A list holding "a" and null therefore becomes
                // ["a",null].
                writer.WriteStringValue(value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// This accessor returns DateTime metadata and caches it after the first resolution, like
        /// the list accessors.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> DateTime => this._DateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>)Options.GetTypeInfo(typeof(global::System.DateTime));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> Create_DateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Even for a plain value type, the helper is tried before the built-in metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> jsonTypeInfo))
            {
                // DateTime is a plain value, so there is no object or collection description. The
                // metadata wraps the library's built-in DateTimeConverter, which reads and writes
                // ISO 8601 text.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTime>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// This accessor is separate from the DateTime one because Nullable&lt;DateTime&gt; is a
        /// distinct type to the serializer and needs its own metadata.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>> NullableDateTime => this._NullableDateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>>)Options.GetTypeInfo(typeof(global::System.Nullable<global::System.DateTime>));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>> Create_NullableDateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Nullable<global::System.DateTime>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::System.DateTime>> jsonTypeInfo))
            {
                // GetNullableConverter builds the Nullable<DateTime> converter from the DateTime
                // converter the options resolve. A null value maps to JSON null, and a present
                // value is handled exactly as a DateTime.
                global::System.Text.Json.Serialization.JsonConverter<global::System.Nullable<global::System.DateTime>> converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateTime>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Nullable<global::System.DateTime>>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// This accessor returns the request DTO's object metadata, resolved once through Options
        /// and cached in its backing field.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto> ApplySignupSubmissionRequestDto => this._ApplySignupSubmissionRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto));

        /// <summary>
        /// Builds object metadata for ApplySignupSubmissionRequestDto, covering properties,
        /// construction and a direct serialize handler, rather than list or value metadata.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto> Create_ApplySignupSubmissionRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto> jsonTypeInfo))
            {
                // ObjectCreator means instances are created with the parameterless constructor and
                // then filled property by property. Because there is no parameterized creator and
                // no constructor-parameter metadata, deserialization does not bind JSON values to
                // constructor arguments.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ApplySignupSubmissionRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ApplySignupSubmissionRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // CreateObjectInfo assembles the pieces above into this type's metadata for the
                // given options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // The request DTO's metadata is marked with this context in the same way as every
            // other type here, whichever branch produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
