/*
 * Supplies System.Text.Json metadata and direct writers for float, a read-only list of place
 * suggestions, three List DTO collections, the Address_Components class and its array, plus a
 * cached accessor for DirectionsResultDto. Each type follows one pattern. A public property
 * resolves its JsonTypeInfo through Options on first read and keeps it in a backing field. A
 * private Create_ method builds the metadata unless the options supply a custom converter for that
 * type. Collections and objects also get a handler that writes straight to a Utf8JsonWriter, and
 * collection handlers call their element handlers, so an Address_Components array is written by
 * looping the single-object handler.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Geography;

#nullable disable

namespace Galtaro.Api.Client.Serialization
{
    public partial class GeographyJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Cached float metadata: the first read asks Options for it and stores the result, and
        /// later reads return the stored instance without another lookup.
        /// </summary>
        public JsonTypeInfo<float> Single
        {
            get
            {
                // The ?? assignment is not locked, so two threads reading at once may both call
                // GetTypeInfo before either stores; the later store replaces the earlier one.
                return _Single ?? (_Single = (JsonTypeInfo<float>)Options.GetTypeInfo(typeof(float)));
            }
        }

        private JsonTypeInfo<float> Create_Single(JsonSerializerOptions options)
        {
            // A converter registered on the options for float wins; only when none is found is
            // value metadata made with the library's built-in float converter.
            if (!TryGetTypeInfoForRuntimeCustomConverter<float>(options, out JsonTypeInfo<float> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<float>(options, JsonMetadataServices.SingleConverter);
            }

            // Both branches end here, so metadata from a runtime converter is also marked as
            // coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Cached metadata for the read-only suggestion list, resolved through Options on first
        /// read like every accessor here.
        /// </summary>
        public JsonTypeInfo<IReadOnlyList<PlaceSuggestionDto>> IReadOnlyListPlaceSuggestionDto
        {
            get
            {
                return _IReadOnlyListPlaceSuggestionDto ?? (_IReadOnlyListPlaceSuggestionDto = (JsonTypeInfo<IReadOnlyList<PlaceSuggestionDto>>)Options.GetTypeInfo(typeof(IReadOnlyList<PlaceSuggestionDto>)));
            }
        }

        private JsonTypeInfo<IReadOnlyList<PlaceSuggestionDto>> Create_IReadOnlyListPlaceSuggestionDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<IReadOnlyList<PlaceSuggestionDto>>(options, out JsonTypeInfo<IReadOnlyList<PlaceSuggestionDto>> jsonTypeInfo))
            {
                // ObjectCreator stays null because the declared type is an interface and has no
                // constructor to call; writing goes through the handler set beside it.
                JsonCollectionInfoValues<IReadOnlyList<PlaceSuggestionDto>> collectionInfo = new JsonCollectionInfoValues<IReadOnlyList<PlaceSuggestionDto>>
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListPlaceSuggestionDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Enumerable metadata is used here, unlike the CreateListInfo calls made for the
                // concrete List types below.
                jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<IReadOnlyList<PlaceSuggestionDto>, PlaceSuggestionDto>(options, collectionInfo);
                // A null NumberHandling leaves the options' own number handling in force for this
                // type.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes null for a null list, [] for an empty one, and otherwise each element in
        /// enumeration order through the element handler; two suggestions give [first,second], with
        /// the comma added by the writer.
        /// </summary>
        private void IReadOnlyListPlaceSuggestionDtoSerializeHandler(Utf8JsonWriter writer, IReadOnlyList<PlaceSuggestionDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // foreach works for whatever collection backs the interface; the List handlers below
            // index directly instead.
            foreach (PlaceSuggestionDto element in value)
            {
                PlaceSuggestionDtoSerializeHandler(writer, element);
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached metadata for List&lt;GoogleApiTestDto&gt;, resolved and stored on first read.
        /// </summary>
        public JsonTypeInfo<List<GoogleApiTestDto>> ListGoogleApiTestDto
        {
            get
            {
                return _ListGoogleApiTestDto ?? (_ListGoogleApiTestDto = (JsonTypeInfo<List<GoogleApiTestDto>>)Options.GetTypeInfo(typeof(List<GoogleApiTestDto>)));
            }
        }

        private JsonTypeInfo<List<GoogleApiTestDto>> Create_ListGoogleApiTestDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<GoogleApiTestDto>>(options, out JsonTypeInfo<List<GoogleApiTestDto>> jsonTypeInfo))
            {
                // ObjectCreator yields a new empty List for deserialization to fill.
                JsonCollectionInfoValues<List<GoogleApiTestDto>> collectionInfo = new JsonCollectionInfoValues<List<GoogleApiTestDto>>
                {
                    ObjectCreator = () => new List<GoogleApiTestDto>(),
                    SerializeHandler = ListGoogleApiTestDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // List metadata ties the collection to its element type, whose own metadata is
                // resolved by the library.
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<GoogleApiTestDto>, GoogleApiTestDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Same output rules as the read-only list writer: null gives null, an empty list gives [],
        /// and each element goes through its handler in index order.
        /// </summary>
        private void ListGoogleApiTestDtoSerializeHandler(Utf8JsonWriter writer, List<GoogleApiTestDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            // Count is read once before the loop; with three items the element handler runs for
            // indices 0, 1 and 2.
            int count = value.Count;
            for (int i = 0; i < count; i++)
            {
                GoogleApiTestDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        public JsonTypeInfo<List<GoogleUsageFeatureDto>> ListGoogleUsageFeatureDto
        {
            get
            {
                return _ListGoogleUsageFeatureDto ?? (_ListGoogleUsageFeatureDto = (JsonTypeInfo<List<GoogleUsageFeatureDto>>)Options.GetTypeInfo(typeof(List<GoogleUsageFeatureDto>)));
            }
        }

        /// <summary>
        /// Follows the same path as the other List builders: a runtime converter from the options
        /// if one exists, otherwise list metadata with a List creator and the handler below.
        /// </summary>
        private JsonTypeInfo<List<GoogleUsageFeatureDto>> Create_ListGoogleUsageFeatureDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<GoogleUsageFeatureDto>>(options, out JsonTypeInfo<List<GoogleUsageFeatureDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<GoogleUsageFeatureDto>> collectionInfo = new JsonCollectionInfoValues<List<GoogleUsageFeatureDto>>
                {
                    ObjectCreator = () => new List<GoogleUsageFeatureDto>(),
                    SerializeHandler = ListGoogleUsageFeatureDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<GoogleUsageFeatureDto>, GoogleUsageFeatureDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// A null list becomes null and an empty one becomes []; each element is written through
        /// GoogleUsageFeatureDtoSerializeHandler, so null elements are handled there.
        /// </summary>
        private void ListGoogleUsageFeatureDtoSerializeHandler(Utf8JsonWriter writer, List<GoogleUsageFeatureDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            int count = value.Count;
            for (int i = 0; i < count; i++)
            {
                GoogleUsageFeatureDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        public JsonTypeInfo<List<GoogleUsageItemDto>> ListGoogleUsageItemDto
        {
            get
            {
                return _ListGoogleUsageItemDto ?? (_ListGoogleUsageItemDto = (JsonTypeInfo<List<GoogleUsageItemDto>>)Options.GetTypeInfo(typeof(List<GoogleUsageItemDto>)));
            }
        }

        /// <summary>
        /// Same build as the other List types; only the element type and handler differ.
        /// </summary>
        private JsonTypeInfo<List<GoogleUsageItemDto>> Create_ListGoogleUsageItemDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<GoogleUsageItemDto>>(options, out JsonTypeInfo<List<GoogleUsageItemDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<GoogleUsageItemDto>> collectionInfo = new JsonCollectionInfoValues<List<GoogleUsageItemDto>>
                {
                    ObjectCreator = () => new List<GoogleUsageItemDto>(),
                    SerializeHandler = ListGoogleUsageItemDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<GoogleUsageItemDto>, GoogleUsageItemDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// A null list becomes null and an empty one becomes []; element order in the output
        /// matches index order in the list.
        /// </summary>
        private void ListGoogleUsageItemDtoSerializeHandler(Utf8JsonWriter writer, List<GoogleUsageItemDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            int count = value.Count;
            for (int i = 0; i < count; i++)
            {
                GoogleUsageItemDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached metadata for Address_Components, resolved through Options on first read.
        /// </summary>
        public JsonTypeInfo<Address_Components> Address_Components
        {
            get
            {
                return _Address_Components ?? (_Address_Components = (JsonTypeInfo<Address_Components>)Options.GetTypeInfo(typeof(Address_Components)));
            }
        }

        private JsonTypeInfo<Address_Components> Create_Address_Components(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Address_Components>(options, out JsonTypeInfo<Address_Components> jsonTypeInfo))
            {
                // Object metadata: a parameterless constructor creates the instance, and the
                // property list comes from Address_ComponentsPropInit, which is called only when
                // the library asks for property metadata.
                JsonObjectInfoValues<Address_Components> objectInfo = new JsonObjectInfoValues<Address_Components>
                {
                    ObjectCreator = () => new Address_Components(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => Address_ComponentsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(Address_Components).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = Address_ComponentsSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The object metadata pairs the constructor and lazy property list with the direct
                // writer, all bound to the passed options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<Address_Components>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds three property descriptors, in order long_name, short_name, types. Each reads and
        /// writes the public member through static lambdas, with no custom converter and no JSON
        /// name override, so the options' naming rules apply.
        /// </summary>
        private static JsonPropertyInfo[] Address_ComponentsPropInit(JsonSerializerOptions options)
        {
            // The array size must equal the number of descriptors filled below; a new property
            // needs both a larger array and a new index.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Address_Components),
                Converter = null,
                Getter = static obj => ((Address_Components)obj).long_name,
                Setter = static (obj, value) => ((Address_Components)obj).long_name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "long_name",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Address_Components).GetProperty("long_name", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Each descriptor becomes a JsonPropertyInfo tied to the same options as its owning
            // type.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marking the getter and setter non-nullable matters only when the options enforce
            // nullable annotations; then a null long_name is rejected rather than written or read
            // as null.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Address_Components),
                Converter = null,
                Getter = static obj => ((Address_Components)obj).short_name,
                Setter = static (obj, value) => ((Address_Components)obj).short_name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "short_name",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Address_Components).GetProperty("short_name", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // types is a string array, so its descriptor is typed string[] and the reflection
            // lookup searches for that return type.
            var info2 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Address_Components),
                Converter = null,
                Getter = static obj => ((Address_Components)obj).types,
                Setter = static (obj, value) => ((Address_Components)obj).types = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "types",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(Address_Components).GetProperty("types", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Index 2 is the last slot, so all three entries are set before the array is returned.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Writes the object without the metadata path: null becomes a JSON null, otherwise
        /// long_name and short_name are written as string properties and types as a nested value,
        /// all inside one object.
        /// </summary>
        private void Address_ComponentsSerializeHandler(Utf8JsonWriter writer, Address_Components value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // WriteString with a null string emits a JSON null for that property, so the property
            // still appears in the output.
            writer.WriteString(PropName_long_name, value.long_name);
            writer.WriteString(PropName_short_name, value.short_name);
            // The name must be written first because the string-array handler writes only a value.
            writer.WritePropertyName(PropName_types);
            StringArraySerializeHandler(writer, value.types);
            writer.WriteEndObject();
        }
        public JsonTypeInfo<Address_Components[]> Address_ComponentsArray
        {
            get
            {
                return _Address_ComponentsArray ?? (_Address_ComponentsArray = (JsonTypeInfo<Address_Components[]>)Options.GetTypeInfo(typeof(Address_Components[])));
            }
        }

        /// <summary>
        /// Array metadata for Address_Components, with the same converter check and resolver
        /// stamping as the other builders.
        /// </summary>
        private JsonTypeInfo<Address_Components[]> Create_Address_ComponentsArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Address_Components[]>(options, out JsonTypeInfo<Address_Components[]> jsonTypeInfo))
            {
                // ObjectCreator stays null here as for the read-only list; CreateArrayInfo below
                // makes the array metadata.
                JsonCollectionInfoValues<Address_Components[]> objectInfo = new JsonCollectionInfoValues<Address_Components[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = Address_ComponentsArraySerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<Address_Components>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Loops by Length, and each slot, including a null one, goes to the element handler, which
        /// writes null for it; an array of one object and one null becomes [{...},null].
        /// </summary>
        private void Address_ComponentsArraySerializeHandler(Utf8JsonWriter writer, Address_Components[] value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Length; i++)
            {
                Address_ComponentsSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Resolves and caches DirectionsResultDto metadata on first read, the same way as the
        /// accessors above.
        /// </summary>
        public JsonTypeInfo<DirectionsResultDto> DirectionsResultDto
        {
            get
            {
                return _DirectionsResultDto ?? (_DirectionsResultDto = (JsonTypeInfo<DirectionsResultDto>)Options.GetTypeInfo(typeof(DirectionsResultDto)));
            }
        }
    }
}
