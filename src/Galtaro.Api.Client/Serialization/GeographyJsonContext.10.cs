/*
 * Supplies System.Text.Json metadata and a direct writer for the Result DTO, plus lazily built
 * metadata for Southwest, as part of the GeographyJsonContext partial class. ResultPropInit
 * describes the fourteen Result members with typed getter and setter delegates, so the serializer
 * can read and write them through those delegates rather than by reflecting on each member.
 * ResultSerializeHandler writes the same members straight to a Utf8JsonWriter in the same order.
 * The Southwest property caches a JsonTypeInfo obtained through Options, and Create_Southwest
 * builds that metadata either from a converter found in the options or from an object description.
 * Nested values are handed to sibling handlers on this class, such as the array and Geometry
 * writers.
 */
namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Geography;

    public partial class GeographyJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds one JsonPropertyInfo per Result member, each from a JsonPropertyInfoValues record
        /// whose Getter and Setter cast the boxed object to Result and access the member directly.
        /// The same options instance is passed to every CreatePropertyInfo call, so converters,
        /// naming policy and number handling all come from the options this metadata belongs to.
        /// Null entries for IgnoreCondition, NumberHandling, Converter and JsonPropertyName mean
        /// each member falls back to whatever the options decide.
        /// </summary>
        private static JsonPropertyInfo[] ResultPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of entries filled below; slots 0 to 13 are
            // assigned in declaration order, and any slot left unfilled would stay as a null
            // element in the returned array.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[14];
            // JsonPropertyName is null here and in every following entry, so the serialized name
            // comes from PropertyName, passed through any naming policy in the options; for
            // example, address_components stays address_components when no policy is set.
            JsonPropertyInfoValues<Address_Components[]> jsonPropertyInfoValues = new JsonPropertyInfoValues<Address_Components[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).address_components,
                Setter = static (object obj, Address_Components[] value) => ((Result)obj).address_components = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "address_components",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("address_components", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Address_Components[]), Array.Empty<Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues);
            // Setting IsGetNullable and IsSetNullable to false marks the member as non-nullable.
            // This matters only when the options enable RespectNullableAnnotations: in that case a
            // null read from the getter, or a JSON null sent to the setter, is rejected with an
            // exception instead of passing through.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            // The AttributeProviderFactory lambda defers a reflection lookup by member name,
            // instance binding of public or non-public members, and exact return type. The cost is
            // paid only if something asks for the member's custom attributes, and GetProperty
            // returns null if the name string no longer matches a Result member.
            JsonPropertyInfoValues<string> jsonPropertyInfoValues2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).adr_address,
                Setter = static (object obj, string value) => ((Result)obj).adr_address = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "adr_address",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("adr_address", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues2);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            JsonPropertyInfoValues<string> jsonPropertyInfoValues3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).formatted_address,
                Setter = static (object obj, string value) => ((Result)obj).formatted_address = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "formatted_address",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("formatted_address", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues3);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            // Geometry is an object type, so its value is shaped by its own type metadata on this
            // path and by GeometrySerializeHandler on the direct write path.
            JsonPropertyInfoValues<Geometry> jsonPropertyInfoValues4 = new JsonPropertyInfoValues<Geometry>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).geometry,
                Setter = static (object obj, Geometry value) => ((Result)obj).geometry = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "geometry",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("geometry", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Geometry), Array.Empty<Type>(), null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues4);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            JsonPropertyInfoValues<string> jsonPropertyInfoValues5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).icon,
                Setter = static (object obj, string value) => ((Result)obj).icon = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "icon",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("icon", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues5);
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;
            JsonPropertyInfoValues<string> jsonPropertyInfoValues6 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).icon_background_color,
                Setter = static (object obj, string value) => ((Result)obj).icon_background_color = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "icon_background_color",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("icon_background_color", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues6);
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;
            JsonPropertyInfoValues<string> jsonPropertyInfoValues7 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).icon_mask_base_uri,
                Setter = static (object obj, string value) => ((Result)obj).icon_mask_base_uri = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "icon_mask_base_uri",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("icon_mask_base_uri", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues7);
            properties[6].IsGetNullable = false;
            properties[6].IsSetNullable = false;
            JsonPropertyInfoValues<string> jsonPropertyInfoValues8 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).name,
                Setter = static (object obj, string value) => ((Result)obj).name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues8);
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;
            JsonPropertyInfoValues<string> jsonPropertyInfoValues9 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).place_id,
                Setter = static (object obj, string value) => ((Result)obj).place_id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "place_id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("place_id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues9);
            properties[8].IsGetNullable = false;
            properties[8].IsSetNullable = false;
            JsonPropertyInfoValues<string> jsonPropertyInfoValues10 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).reference,
                Setter = static (object obj, string value) => ((Result)obj).reference = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "reference",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("reference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues10);
            properties[9].IsGetNullable = false;
            properties[9].IsSetNullable = false;
            // types is a string array, so its elements are handled by the options' string[]
            // metadata here and by StringArraySerializeHandler on the direct write path.
            JsonPropertyInfoValues<string[]> jsonPropertyInfoValues11 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).types,
                Setter = static (object obj, string[] value) => ((Result)obj).types = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "types",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("types", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string[]), Array.Empty<Type>(), null),
            };
            properties[10] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues11);
            properties[10].IsGetNullable = false;
            properties[10].IsSetNullable = false;
            JsonPropertyInfoValues<string> jsonPropertyInfoValues12 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).url,
                Setter = static (object obj, string value) => ((Result)obj).url = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "url",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("url", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            properties[11] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues12);
            properties[11].IsGetNullable = false;
            properties[11].IsSetNullable = false;
            JsonPropertyInfoValues<int> jsonPropertyInfoValues13 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).utc_offset,
                Setter = static (object obj, int value) => ((Result)obj).utc_offset = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "utc_offset",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("utc_offset", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), Array.Empty<Type>(), null),
            };
            // utc_offset is an int, and a value type cannot hold null, so unlike every other entry
            // no nullability flags are set after it is created.
            properties[12] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues13);
            JsonPropertyInfoValues<string> jsonPropertyInfoValues14 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Result),
                Converter = null,
                Getter = static (object obj) => ((Result)obj).vicinity,
                Setter = static (object obj, string value) => ((Result)obj).vicinity = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "vicinity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Result).GetProperty("vicinity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), Array.Empty<Type>(), null),
            };
            // vicinity fills the last slot, index 13, matching the fourteen-element array and the
            // last member ResultSerializeHandler writes.
            properties[13] = JsonMetadataServices.CreatePropertyInfo(options, jsonPropertyInfoValues14);
            properties[13].IsGetNullable = false;
            properties[13].IsSetNullable = false;
            // The array order is the order the metadata-based path walks the members, and it
            // matches the write order used in ResultSerializeHandler.
            return properties;
        }

        /// <summary>
        /// Writes a Result directly to the writer without consulting per-member metadata. Every one
        /// of the fourteen members is emitted unconditionally, in the same order as ResultPropInit,
        /// using the pre-encoded PropName_ names. Nothing here checks ignore conditions, naming
        /// policy or nullability flags, so adding, removing or renaming a Result member requires
        /// editing both this method and ResultPropInit.
        /// </summary>
        private void ResultSerializeHandler(Utf8JsonWriter writer, Result value)
        {
            // A null Result becomes the JSON literal null rather than an empty object, and nothing
            // else is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            // Only a non-null Result reaches this point, and the object opened here encloses all
            // fourteen members until WriteEndObject.
            writer.WriteStartObject();
            // Nested values are written in two steps: the name first, then a sibling handler that
            // writes only the value. This keeps the writer in a valid name-then-value state.
            writer.WritePropertyName(PropName_address_components);
            Address_ComponentsArraySerializeHandler(writer, value.address_components);
            // The scalar WriteString overload writes the name and value in one call and writes
            // JSON null for a null string. For example, with adr_address null and
            // formatted_address set to "1 Main St", the two lines produce
            // "adr_address":null,"formatted_address":"1 Main St".
            writer.WriteString(PropName_adr_address, value.adr_address);
            writer.WriteString(PropName_formatted_address, value.formatted_address);
            writer.WritePropertyName(PropName_geometry);
            GeometrySerializeHandler(writer, value.geometry);
            writer.WriteString(PropName_icon, value.icon);
            writer.WriteString(PropName_icon_background_color, value.icon_background_color);
            writer.WriteString(PropName_icon_mask_base_uri, value.icon_mask_base_uri);
            writer.WriteString(PropName_name, value.name);
            writer.WriteString(PropName_place_id, value.place_id);
            writer.WriteString(PropName_reference, value.reference);
            writer.WritePropertyName(PropName_types);
            StringArraySerializeHandler(writer, value.types);
            writer.WriteString(PropName_url, value.url);
            // utc_offset is written as a bare JSON number, so a value of 60 produces
            // "utc_offset":60 without quotes, while every string member is quoted even when it
            // holds digits.
            writer.WriteNumber(PropName_utc_offset, value.utc_offset);
            writer.WriteString(PropName_vicinity, value.vicinity);
            // Closes the object opened for this Result; an exception thrown by a nested handler
            // before this point leaves the writer with the object still open.
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first read asks Options for the Southwest metadata, which lets any resolver
        /// configured on the options take part, then stores the cast result in _Southwest. Later
        /// reads return that stored instance without resolving again.
        /// </summary>
        public JsonTypeInfo<Southwest> Southwest => _Southwest ??= (JsonTypeInfo<Southwest>)Options.GetTypeInfo(typeof(Southwest));

        /// <summary>
        /// Builds Southwest metadata for the given options, either by adopting a converter the
        /// options supply at run time or by describing Southwest as an object created through its
        /// parameterless constructor.
        /// </summary>
        private JsonTypeInfo<Southwest> Create_Southwest(JsonSerializerOptions options)
        {
            // A converter registered in the options for Southwest takes priority. When one exists,
            // the returned info wraps it and the object description below is skipped entirely, so
            // SouthwestPropInit and SouthwestSerializeHandler are not attached.
            if (TryGetTypeInfoForRuntimeCustomConverter<Southwest>(options, out JsonTypeInfo<Southwest> jsonTypeInfo))
            {
                jsonTypeInfo.OriginatingResolver = this;
                return jsonTypeInfo;
            }
            // PropertyMetadataInitializer is not static because it captures options, and
            // SouthwestPropInit runs only when the serializer asks for the member list, not here.
            // With no parameterized constructor creator or constructor parameter metadata,
            // deserialization creates the object with new Southwest() and then assigns its
            // members. An empty JsonPolymorphismOptions declares no derived types.
            JsonObjectInfoValues<Southwest> jsonObjectInfoValues = new JsonObjectInfoValues<Southwest>
            {
                ObjectCreator = static () => new Southwest(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = (_) => SouthwestPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(Southwest).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, Array.Empty<Type>(), null),
                SerializeHandler = SouthwestSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            // CreateObjectInfo combines the description with the options; the SerializeHandler
            // lets writes of Southwest go straight to SouthwestSerializeHandler.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, jsonObjectInfoValues);
            // A null NumberHandling sets no type-level rule, so number handling follows the
            // options.
            jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            // OriginatingResolver is set on both return paths, so the info is recorded as coming
            // from this context whichever way it was built.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
