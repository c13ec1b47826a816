/*
 * Supplies System.Text.Json metadata for the AdvancedSearchPaging and SearchColumnFilter types as
 * part of the OrderJsonContext class. AdvancedSearchPagingPropInit describes five
 * AdvancedSearchPaging properties for the serializer's general read and write path.
 * AdvancedSearchPagingSerializeHandler writes the same five values directly to a Utf8JsonWriter,
 * with key text taken from the PropName_ fields. For SearchColumnFilter, the public property
 * caches whatever Options.GetTypeInfo returns, and Create_SearchColumnFilter either takes a
 * runtime custom converter's metadata or builds object metadata from SearchColumnFilterPropInit
 * and SearchColumnFilterSerializeHandler.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization;

#nullable disable
public partial class OrderJsonContext
{
    /// <summary>
    /// Returns descriptors in the fixed order Page, PageSize, SortBy, SortDescending, Skip, each
    /// built against the caller's options so that option-level settings apply to every property.
    /// </summary>
    private static JsonPropertyInfo[] AdvancedSearchPagingPropInit(JsonSerializerOptions options)
    {
        // The length of 5 must equal the number of slots filled below; an unfilled slot would stay
        // null.
        var properties = new JsonPropertyInfo[5];

        // Converter and NumberHandling are null, so the converter and number handling configured
        // in the options apply; JsonPropertyName is null, so the JSON key derives from
        // PropertyName under the options' naming policy.
        var info0 = new JsonPropertyInfoValues<global::System.Int32>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).Page,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).Page = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Page",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetProperty("Page", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
        var info1 = new JsonPropertyInfoValues<global::System.Int32>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).PageSize,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).PageSize = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PageSize",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetProperty("PageSize", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
        var info2 = new JsonPropertyInfoValues<global::System.String>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).SortBy,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).SortBy = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SortBy",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetProperty("SortBy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
        var info3 = new JsonPropertyInfoValues<global::System.Boolean>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).SortDescending,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).SortDescending = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SortDescending",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetProperty("SortDescending", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
        // Setter is null, so Skip is written on serialization, but an incoming "Skip" value is
        // never assigned back during deserialization.
        var info4 = new JsonPropertyInfoValues<global::System.Int32>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Search.AdvancedSearchPaging)obj).Skip,
            Setter = null,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Skip",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging).GetProperty("Skip", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
        return properties;
    }
    /// <summary>
    /// Fast-path writer that emits the object without consulting the property descriptors, so its
    /// key order and names must be kept in step with AdvancedSearchPagingPropInit by hand.
    /// </summary>
    private void AdvancedSearchPagingSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Search.AdvancedSearchPaging value)
    {
        // A null instance becomes the JSON literal null rather than an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        // Keys come from the PropName_ fields, not from the descriptors, so renaming a JSON key
        // requires changing both.
        writer.WriteStartObject();
        writer.WriteNumber(PropName_page, value.Page);
        writer.WriteNumber(PropName_pageSize, value.PageSize);
        // Utf8JsonWriter writes a null SortBy as the JSON literal null.
        writer.WriteString(PropName_sortBy, value.SortBy);
        writer.WriteBoolean(PropName_sortDescending, value.SortDescending);
        // Skip is emitted even though it cannot be read back, because it has no setter.
        writer.WriteNumber(PropName_skip, value.Skip);
        writer.WriteEndObject();
    }

    /// <summary>
    /// The associated <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo"/> for <see cref="global::Galtaro.Data.Dto.Search.SearchColumnFilter"/>.
    /// </summary>
    public JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnFilter> SearchColumnFilter
    {
        // The first result is cached in _SearchColumnFilter, and later reads reuse it; the cast
        // fails if Options returns metadata typed for anything other than SearchColumnFilter.
        get => _SearchColumnFilter ??=(JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnFilter>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter));
    }

    /// <summary>
    /// Builds the type info for SearchColumnFilter, preferring metadata from a runtime custom
    /// converter when the options supply one.
    /// </summary>
    private JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnFilter> Create_SearchColumnFilter(JsonSerializerOptions options)
    {
        // When the helper finds a custom converter for this type, the object metadata below is
        // skipped entirely, but the returned info still gets its OriginatingResolver set.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Search.SearchColumnFilter>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnFilter> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Search.SearchColumnFilter>
            {
                // Deserialization depends on a parameterless constructor: the object is created
                // first and then filled through the property setters.
                ObjectCreator = static () => new global::Galtaro.Data.Dto.Search.SearchColumnFilter(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => SearchColumnFilterPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = SearchColumnFilterSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Search.SearchColumnFilter>(options, objectInfo);
            // A null value leaves number handling to whatever the options specify.
            jsonTypeInfo.NumberHandling = null;
        }

        // Marks this context as the resolver that produced the metadata, including when the
        // metadata came from a custom converter.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
#nullable restore
