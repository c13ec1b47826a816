/*
 * Serializes two search DTOs with System.Text.Json as part of a serializer context.
 * AdvancedSearchPaging values are written directly to a Utf8JsonWriter by a handler that skips
 * per-property metadata. SearchColumnFilter metadata is built on demand through the context's
 * options and cached in a backing field. The metadata that gets built records this context as its
 * resolver.
 */
#pragma warning disable CS0618 // Type or member is obsolete

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.Runtime.CompilerServices;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.Search;

    public partial class EntityJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private void AdvancedSearchPagingSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Search.AdvancedSearchPaging? value)
        {
            // A null instance is written as the JSON literal null, and no properties follow it.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Only these five members are written, in this fixed order, under precomputed property
            // names.
            writer.WriteNumber(PropName_page, ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)value).Page);
            writer.WriteNumber(PropName_pageSize, ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)value).PageSize);
            writer.WriteString(PropName_sortBy, ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)value).SortBy);
            writer.WriteBoolean(PropName_sortDescending, ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)value).SortDescending);
            writer.WriteNumber(PropName_skip, ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)value).Skip);

            writer.WriteEndObject();
        }
        /// <summary>Generated JSON metadata for Search Column Filter.</summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnFilter> SearchColumnFilter => _SearchColumnFilter ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnFilter>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter));

        private JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnFilter> Create_SearchColumnFilter(JsonSerializerOptions options)
        {
            // When this check returns true, its type info is used as is and the object metadata
            // below is never built. Either way, the result is stamped with this context.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Search.SearchColumnFilter>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnFilter> jsonTypeInfo))
            {
                // Instances come from the parameterless constructor. Property metadata is built
                // lazily from options, and the serialize handler provides a direct writer path.
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Search.SearchColumnFilter> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Search.SearchColumnFilter(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SearchColumnFilterPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = SearchColumnFilterSerializeHandler,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null value here lets the options' own number handling apply to this type.
                jsonTypeInfo.NumberHandling = null;
            }

            // This marks the metadata as belonging to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
