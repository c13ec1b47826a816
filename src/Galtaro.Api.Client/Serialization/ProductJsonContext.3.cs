/*
 * Builds System.Text.Json metadata for lists of vendor DTOs, search column filters, ints and
 * strings, for DateOnly and DateTime and their nullable forms, and for AdvancedEntityAddressDto.
 * Each public property caches its JsonTypeInfo in a backing field on first read, fetching it
 * through Options.GetTypeInfo. Each Create_ method first defers to any converter registered on the
 * options for that type. Only without one does it build list, value or object metadata itself, and
 * in both cases it tags the result with this context. The serialize handlers write straight to a
 * Utf8JsonWriter, and the list handlers pass each element to the element type's own handler.
 */
#pragma warning disable CS0162, CS0219, IL2026, IL2057, IL2067, IL2072, IL2091, IL3050, IL3051
namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    /// <summary>
    /// Source-generated JSON serializer context for the product module DTOs.
    /// </summary>
    public partial class ProductJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Returns metadata for List&lt;VendorDto&gt;. When the options carry a custom converter
        /// for that list type, TryGetTypeInfoForRuntimeCustomConverter returns info built around it
        /// and the list-building branch is skipped entirely.
        /// </summary>
        private JsonTypeInfo<System.Collections.Generic.List<Galtaro.Data.Dto.Products.VendorDto>> Create_ListVendorDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<System.Collections.Generic.List<Galtaro.Data.Dto.Products.VendorDto>>(options, out JsonTypeInfo<System.Collections.Generic.List<Galtaro.Data.Dto.Products.VendorDto>> jsonTypeInfo))
            {
                // ObjectCreator supplies the empty list that reading fills. SerializeHandler gives
                // the writer a direct path that needs no converter lookup per element. The empty
                // PolymorphismOptions declares no derived types.
                JsonCollectionInfoValues<System.Collections.Generic.List<Galtaro.Data.Dto.Products.VendorDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new System.Collections.Generic.List<Galtaro.Data.Dto.Products.VendorDto>(),
                    SerializeHandler = ListVendorDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                };

                // CreateListInfo pairs the list type with VendorDto as its element type, so
                // elements are read through VendorDto's own metadata.
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<System.Collections.Generic.List<Galtaro.Data.Dto.Products.VendorDto>, Galtaro.Data.Dto.Products.VendorDto>(options, objectInfo);
                // Leaving NumberHandling at default applies no quoted-number or named-literal
                // handling at the list level.
                jsonTypeInfo.NumberHandling = default;
            }

            // This runs on both branches, so info taken from a runtime converter is also marked as
            // coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes JSON null for a null list and otherwise a JSON array. For example, a list of two
        /// vendors yields an opening bracket, two objects written by VendorDtoSerializeHandler in
        /// list order, then a closing bracket. An empty list yields [].
        /// </summary>
        private void ListVendorDtoSerializeHandler(Utf8JsonWriter writer, System.Collections.Generic.List<Galtaro.Data.Dto.Products.VendorDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                VendorDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Gets the JsonTypeInfo for List&lt;SearchColumnFilter&gt;.
        /// </summary>
        public JsonTypeInfo<System.Collections.Generic.List<Galtaro.Data.Dto.Search.SearchColumnFilter>> ListSearchColumnFilter
        {
            // The ?? returns the cached field after the first read, and the first read stores it.
            // The cast is needed because GetTypeInfo returns the non-generic JsonTypeInfo. It
            // throws InvalidCastException if the options resolve a differently typed info.
            get => _ListSearchColumnFilter ?? (_ListSearchColumnFilter = (JsonTypeInfo<System.Collections.Generic.List<Galtaro.Data.Dto.Search.SearchColumnFilter>>)Options.GetTypeInfo(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Search.SearchColumnFilter>)));
        }

        /// <summary>
        /// Same pattern as the vendor list. A runtime converter for List&lt;SearchColumnFilter&gt;
        /// wins; otherwise list metadata is built with SearchColumnFilter as the element type.
        /// </summary>
        private JsonTypeInfo<System.Collections.Generic.List<Galtaro.Data.Dto.Search.SearchColumnFilter>> Create_ListSearchColumnFilter(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<System.Collections.Generic.List<Galtaro.Data.Dto.Search.SearchColumnFilter>>(options, out JsonTypeInfo<System.Collections.Generic.List<Galtaro.Data.Dto.Search.SearchColumnFilter>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<System.Collections.Generic.List<Galtaro.Data.Dto.Search.SearchColumnFilter>> objectInfo = new()
                {
                    ObjectCreator = static () => new System.Collections.Generic.List<Galtaro.Data.Dto.Search.SearchColumnFilter>(),
                    SerializeHandler = ListSearchColumnFilterSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<System.Collections.Generic.List<Galtaro.Data.Dto.Search.SearchColumnFilter>, Galtaro.Data.Dto.Search.SearchColumnFilter>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// A null list becomes JSON null. Each element is written in index order by
        /// SearchColumnFilterSerializeHandler, so what a null element produces depends on that
        /// handler.
        /// </summary>
        private void ListSearchColumnFilterSerializeHandler(Utf8JsonWriter writer, System.Collections.Generic.List<Galtaro.Data.Dto.Search.SearchColumnFilter>? value)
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
        /// Gets the JsonTypeInfo for List&lt;Int32&gt;.
        /// </summary>
        public JsonTypeInfo<System.Collections.Generic.List<int>> ListInt32
        {
            // Cached the same way as the other properties; the cast relies on the options
            // resolving List<int> to the matching generic info.
            get => _ListInt32 ?? (_ListInt32 = (JsonTypeInfo<System.Collections.Generic.List<int>>)Options.GetTypeInfo(typeof(System.Collections.Generic.List<int>)));
        }

        /// <summary>
        /// Builds int-list metadata unless a runtime converter for List&lt;int&gt; exists. The
        /// element type int then drives reading of each item.
        /// </summary>
        private JsonTypeInfo<System.Collections.Generic.List<int>> Create_ListInt32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<System.Collections.Generic.List<int>>(options, out JsonTypeInfo<System.Collections.Generic.List<int>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<System.Collections.Generic.List<int>> objectInfo = new()
                {
                    ObjectCreator = static () => new System.Collections.Generic.List<int>(),
                    SerializeHandler = ListInt32SerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<System.Collections.Generic.List<int>, int>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// No per-element null check is needed because int cannot be null. A null list itself still
        /// becomes JSON null.
        /// </summary>
        private void ListInt32SerializeHandler(Utf8JsonWriter writer, System.Collections.Generic.List<int>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // Each int is written as a bare JSON number, so a list holding 3 and 7 serializes
                // as [3,7].
                writer.WriteNumberValue(value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Gets the JsonTypeInfo for List&lt;String&gt;.
        /// </summary>
        public JsonTypeInfo<System.Collections.Generic.List<string>> ListString
        {
            // Cached lazily like the other properties.
            get => _ListString ?? (_ListString = (JsonTypeInfo<System.Collections.Generic.List<string>>)Options.GetTypeInfo(typeof(System.Collections.Generic.List<string>)));
        }

        /// <summary>
        /// Builds string-list metadata with string as the element type, unless a runtime converter
        /// for List&lt;string&gt; is registered.
        /// </summary>
        private JsonTypeInfo<System.Collections.Generic.List<string>> Create_ListString(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<System.Collections.Generic.List<string>>(options, out JsonTypeInfo<System.Collections.Generic.List<string>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<System.Collections.Generic.List<string>> objectInfo = new()
                {
                    ObjectCreator = static () => new System.Collections.Generic.List<string>(),
                    SerializeHandler = ListStringSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<System.Collections.Generic.List<string>, string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// A null list becomes JSON null; otherwise its strings are written in index order inside
        /// one array.
        /// </summary>
        private void ListStringSerializeHandler(Utf8JsonWriter writer, System.Collections.Generic.List<string>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // WriteStringValue writes JSON null for a null string and escapes the text through
                // the writer's encoder. A list holding "a" and null therefore serializes as
                // ["a",null].
                writer.WriteStringValue(value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Gets the JsonTypeInfo for DateOnly.
        /// </summary>
        public JsonTypeInfo<System.DateOnly> DateOnly
        {
            // Lazily cached DateOnly metadata.
            get => _DateOnly ?? (_DateOnly = (JsonTypeInfo<System.DateOnly>)Options.GetTypeInfo(typeof(System.DateOnly)));
        }

        /// <summary>
        /// DateOnly is a single JSON value, not an object or collection, so value metadata around a
        /// converter is enough.
        /// </summary>
        private JsonTypeInfo<System.DateOnly> Create_DateOnly(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<System.DateOnly>(options, out JsonTypeInfo<System.DateOnly> jsonTypeInfo))
            {
                // The built-in DateOnly converter reads and writes an ISO 8601 calendar-date
                // string.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<System.DateOnly>(options, JsonMetadataServices.DateOnlyConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Gets the JsonTypeInfo for System.Nullable&lt;DateOnly&gt;.
        /// </summary>
        public JsonTypeInfo<System.DateOnly?> NullableDateOnly
        {
            get => _NullableDateOnly ?? (_NullableDateOnly = (JsonTypeInfo<System.DateOnly?>)Options.GetTypeInfo(typeof(System.DateOnly?)));
        }

        /// <summary>
        /// Nullable DateOnly needs its own metadata because DateOnly? is a distinct type from
        /// DateOnly.
        /// </summary>
        private JsonTypeInfo<System.DateOnly?> Create_NullableDateOnly(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<System.DateOnly?>(options, out JsonTypeInfo<System.DateOnly?> jsonTypeInfo))
            {
                // GetNullableConverter wraps the DateOnly converter resolved from these options.
                // JSON null then maps to a null value, and any other token goes to the underlying
                // converter.
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<System.DateOnly>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<System.DateOnly?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Gets the JsonTypeInfo for DateTime.
        /// </summary>
        public JsonTypeInfo<System.DateTime> DateTime
        {
            // Lazily cached DateTime metadata.
            get => _DateTime ?? (_DateTime = (JsonTypeInfo<System.DateTime>)Options.GetTypeInfo(typeof(System.DateTime)));
        }

        private JsonTypeInfo<System.DateTime> Create_DateTime(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<System.DateTime>(options, out JsonTypeInfo<System.DateTime> jsonTypeInfo))
            {
                // The built-in DateTime converter handles the value as an ISO 8601 date-time
                // string.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<System.DateTime>(options, JsonMetadataServices.DateTimeConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Gets the JsonTypeInfo for System.Nullable&lt;DateTime&gt;.
        /// </summary>
        public JsonTypeInfo<System.DateTime?> NullableDateTime
        {
            // Lazily cached metadata for nullable DateTime.
            get => _NullableDateTime ?? (_NullableDateTime = (JsonTypeInfo<System.DateTime?>)Options.GetTypeInfo(typeof(System.DateTime?)));
        }

        private JsonTypeInfo<System.DateTime?> Create_NullableDateTime(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<System.DateTime?>(options, out JsonTypeInfo<System.DateTime?> jsonTypeInfo))
            {
                // Wraps the DateTime converter from these options so that JSON null reads and
                // writes as a null DateTime?.
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<System.DateTime>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<System.DateTime?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Gets the AdvancedEntityAddressDto JsonTypeInfo.
        /// </summary>
        public JsonTypeInfo<Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto> AdvancedEntityAddressDto
        {
            // Lazily cached metadata for AdvancedEntityAddressDto; the cast expects the options to
            // resolve this exact generic info.
            get => _AdvancedEntityAddressDto ?? (_AdvancedEntityAddressDto = (JsonTypeInfo<Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto>)Options.GetTypeInfo(typeof(Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)));
        }

        /// <summary>
        /// Builds object metadata unless a runtime converter for AdvancedEntityAddressDto is
        /// registered.
        /// </summary>
        private JsonTypeInfo<Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto> Create_AdvancedEntityAddressDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto>(options, out JsonTypeInfo<Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto> jsonTypeInfo))
            {
                // ObjectCreator uses the parameterless constructor when reading.
                // ConstructorAttributeProviderFactory looks up that same parameterless constructor
                // by reflection, public or not, so its attributes can be inspected; it yields null
                // if no such constructor exists. PropertyMetadataInitializer ignores the context
                // argument it receives and builds property metadata from the options captured here
                // via AdvancedEntityAddressDtoPropInit.
                JsonObjectInfoValues<Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto> objectInfo = new()
                {
                    ObjectCreator = static () => new Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto(),
                    ConstructorAttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, System.Type.EmptyTypes),
                    PropertyMetadataInitializer = _ => AdvancedEntityAddressDtoPropInit(options),
                    SerializeHandler = AdvancedEntityAddressDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                };

                // CreateObjectInfo combines the creator, the property initializer and the
                // fast-path serialize handler into a single object metadata instance.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // Marks the metadata as resolved by this context, whichever branch produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
