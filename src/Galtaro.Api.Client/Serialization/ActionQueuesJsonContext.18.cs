/*
 * Supplies System.Text.Json metadata for the QueryParameter DTO and for the int, nullable int and
 * string primitives, along with the lookup steps that let converters registered on the runtime
 * options override those primitives. QueryParameterPropInit builds an eight-entry property table
 * that the serializer uses to get and set members through typed lambdas.
 * QueryParameterSerializeHandler writes the same eight members straight to a Utf8JsonWriter in the
 * same order. The Int32, NullableInt32 and String accessors resolve through Options.GetTypeInfo
 * and cache the result. The Create_ methods first try TryGetTypeInfoForRuntimeCustomConverter,
 * which scans options.Converters and expands factories through ExpandConverter, and they fall back
 * to a built-in converter only when nothing matches.
 */
#nullable enable

namespace Galtaro.Api.Client.Serialization
{
    public partial class ActionQueuesJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QueryParameterPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of slots filled below, indexes 0 through 7 in
            // declaration order; a length larger than the entries assigned would leave a null slot
            // in the returned table.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

            // Each entry casts the boxed object to QueryParameter in its Getter and Setter, so
            // reading and writing members needs no reflection. The setter passes the value through
            // with ! only to silence the nullable warning; whether null is accepted is governed by
            // the IsSetNullable flag set after the entry.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // IsProperty, IsPublic and IsVirtual describe the member's shape to the
                // serializer. JsonPropertyName is null here, so the wire name is derived from
                // PropertyName and whatever naming policy the options carry.
                // AttributeProviderFactory is the only reflective step: it looks the property up
                // by name and return type, and only when attribute data is requested.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryParameter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryParameter)obj).Name,
                Setter = static (obj, value) => __set_QueryParameter_Name((global::Galtaro.Data.Dto.Querying.QueryParameter)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryParameter).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // Marks Name as non-nullable on both read and write, so when the options respect
            // nullable annotations, a JSON null for Name is rejected instead of being stored.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Label carries the same non-nullable rule as Name, set by the two flags after this
            // entry.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryParameter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryParameter)obj).Label,
                Setter = static (obj, value) => __set_QueryParameter_Label((global::Galtaro.Data.Dto.Querying.QueryParameter)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Label",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryParameter).GetProperty("Label", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // DataType, IsMultiple, HasQueryOptions and Required get no IsGetNullable or
            // IsSetNullable lines, so those flags stay at their defaults for these four members.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Querying.FieldDataType>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Querying.FieldDataType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryParameter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryParameter)obj).DataType,
                Setter = static (obj, value) => __set_QueryParameter_DataType((global::Galtaro.Data.Dto.Querying.QueryParameter)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DataType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryParameter).GetProperty("DataType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Querying.FieldDataType), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryParameter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryParameter)obj).IsMultiple,
                Setter = static (obj, value) => __set_QueryParameter_IsMultiple((global::Galtaro.Data.Dto.Querying.QueryParameter)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsMultiple",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryParameter).GetProperty("IsMultiple", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });

            // DefaultValue is the only string member without the nullability flags, so a null
            // default is accepted in both directions while Name and Label are not.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryParameter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryParameter)obj).DefaultValue,
                Setter = static (obj, value) => __set_QueryParameter_DefaultValue((global::Galtaro.Data.Dto.Querying.QueryParameter)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DefaultValue",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryParameter).GetProperty("DefaultValue", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });

            // Options is declared as IReadOnlyList<string>, so the serializer resolves a
            // collection converter for that interface type from the options.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<string>>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryParameter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryParameter)obj).Options,
                Setter = static (obj, value) => __set_QueryParameter_Options((global::Galtaro.Data.Dto.Querying.QueryParameter)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Options",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryParameter).GetProperty("Options", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<string>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            // As with Name and Label, a null Options list is rejected when nullable annotations
            // are respected, so consumers can rely on a list being present after a read.
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;

            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryParameter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryParameter)obj).HasQueryOptions,
                Setter = static (obj, value) => __set_QueryParameter_HasQueryOptions((global::Galtaro.Data.Dto.Querying.QueryParameter)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "HasQueryOptions",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryParameter).GetProperty("HasQueryOptions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });

            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryParameter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryParameter)obj).Required,
                Setter = static (obj, value) => __set_QueryParameter_Required((global::Galtaro.Data.Dto.Querying.QueryParameter)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Required",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryParameter).GetProperty("Required", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });

            // The caller receives the table with all eight slots filled; the order matches the
            // order QueryParameterSerializeHandler writes.
            return properties;
        }

        /// <summary>
        /// Writes the object without going through the metadata table, so the member order and
        /// names here must be kept in step with QueryParameterPropInit whenever a property is
        /// added, removed or renamed. The PropName_ fields supply the names, so the casing on the
        /// wire comes from those fields, not from the PropertyName values above.
        /// </summary>
        private void QueryParameterSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Querying.QueryParameter? value)
        {
            // A null instance becomes a bare JSON null, and the early return keeps
            // WriteStartObject and WriteEndObject paired.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // WriteString writes the JSON literal null when the string is null, so a null Name,
            // Label or DefaultValue still produces the property rather than omitting it.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_label, value.Label);
            // JsonSerializer.Serialize writes only a value, so the property name has to be written
            // on its own first; swapping these two calls would leave the writer in an invalid
            // state and it would throw.
            writer.WritePropertyName(PropName_dataType);
            // DataType is written through the FieldDataType type info, so any converter configured
            // for that type shapes its JSON form.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.DataType, FieldDataType);
            writer.WriteBoolean(PropName_isMultiple, value.IsMultiple);
            writer.WriteString(PropName_defaultValue, value.DefaultValue);
            // The same name-then-value split applies here, because
            // IReadOnlyListStringSerializeHandler writes only the list value.
            writer.WritePropertyName(PropName_options);
            IReadOnlyListStringSerializeHandler(writer, value.Options);
            writer.WriteBoolean(PropName_hasQueryOptions, value.HasQueryOptions);
            writer.WriteBoolean(PropName_required, value.Required);
            // Closes the object opened above; every non-null path reaches this call exactly once.
            writer.WriteEndObject();
        }
        /// <summary>
        /// On first access this asks Options for the int type info and stores it in _Int32, and
        /// later accesses return the stored instance. The cast assumes Options hands back the
        /// generic JsonTypeInfo&lt;int&gt;.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Int32 => _Int32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));

        /// <summary>
        /// The converter search runs first, so a user converter that claims int wins over the
        /// built-in one. For example, if options.Converters holds a converter whose
        /// CanConvert(typeof(int)) is true, that converter is wrapped; otherwise Int32Converter is
        /// used.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Create_Int32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.Int32Converter);
            }
            // Tags the type info as produced by this context before it is handed back.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?> NullableInt32 => _NullableInt32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?>)Options.GetTypeInfo(typeof(int?));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?> Create_NullableInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The search is keyed on Nullable<int>, so only a registered converter that claims
            // int? itself overrides this path.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Nullable<int>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<int>> jsonTypeInfo))
            {
                // Without an override, the nullable converter is built from options for the
                // underlying int and then wrapped in value metadata.
                var converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<int>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Nullable<int>>(options, converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> String => _String ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> Create_String(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Same order as Create_Int32: a registered string converter takes precedence over the
            // built-in StringConverter.
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<string>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.StringConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The property initializer runs once per context instance, and every instance reports
        /// s_defaultOptions as its GeneratedSerializerOptions.
        /// </summary>
        protected override global::System.Text.Json.JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionQueuesJsonContext"/> class.
        /// </summary>
        public ActionQueuesJsonContext() : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionQueuesJsonContext"/> class
        /// with a specified <see cref="global::System.Text.Json.JsonSerializerOptions"/>.
        /// </summary>
        /// <param name="options">The runtime options to use during (de)serialization.</param>
        public ActionQueuesJsonContext(global::System.Text.Json.JsonSerializerOptions options) : base(options)
        {
        }

        /// <summary>
        /// Returns true with type info wrapping the first matching converter from the options. On
        /// false, the out value is only a placeholder, and each Create_ caller assigns its own
        /// fallback before reading it.
        /// </summary>
        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(global::System.Text.Json.JsonSerializerOptions options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            // The lookup uses the exact closed type, so the int and int? searches are separate.
            global::System.Text.Json.Serialization.JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }
            // The null-forgiving null exists only to satisfy the out contract; callers never read
            // it after a false result.
            jsonTypeInfo =  null!;
            return false;
        }

        /// <summary>
        /// Converters are checked in registration order and the first one whose CanConvert returns
        /// true is used. For example, with converters [A, B] where only B accepts string, a string
        /// lookup skips A and expands B. Null entries are skipped through the ?. check.
        /// </summary>
        private static global::System.Text.Json.Serialization.JsonConverter? GetRuntimeConverterForType(global::System.Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                global::System.Text.Json.Serialization.JsonConverter? converter = options.Converters[i];
                if (converter?.CanConvert(type) == true)
                {
                    // validateCanConvert is false because CanConvert has just returned true for
                    // this type.
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }
            // No registered converter claims the type, which tells the caller to use its built-in
            // converter.
            return null;
        }

        /// <summary>
        /// Turns any registered converter into a concrete, non-factory converter for the given
        /// type. A plain converter is returned unchanged; a factory is asked for one.
        /// </summary>
        private static global::System.Text.Json.Serialization.JsonConverter ExpandConverter(global::System.Type type, global::System.Text.Json.Serialization.JsonConverter converter, global::System.Text.Json.JsonSerializerOptions options, bool validateCanConvert = true)
        {
            // The compatibility check is on by default, and GetRuntimeConverterForType turns it
            // off only after checking CanConvert itself.
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new global::System.InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }
            if (converter is global::System.Text.Json.Serialization.JsonConverterFactory factory)
            {
                // The ! only silences the compiler; the line after handles a factory that really
                // returns null.
                converter = factory.CreateConverter(type, options)!;
                // A factory that yields null or another factory is rejected with
                // InvalidOperationException, so callers never receive a factory to wrap in value
                // metadata.
                if (converter is null || converter is global::System.Text.Json.Serialization.JsonConverterFactory)
                {
                    throw new global::System.InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }

        /// <summary>
        /// Gets the <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo"/> for the specified type.
        /// </summary>
        /// <param name="type">The type to get type info for.</param>
        /// <returns>The <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo"/> for the specified type, or <see langword="null"/> if the type is not supported.</returns>
        public override global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? GetTypeInfo(global::System.Type type)
        {
            // The boolean from TryGetTypeInfo is ignored, and only the out value is returned. An
            // unsupported type therefore comes back as null, as the summary states, rather than
            // raising an exception.
            Options.TryGetTypeInfo(type, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? typeInfo);
            return typeInfo;
        }
    }
}
#nullable restore
