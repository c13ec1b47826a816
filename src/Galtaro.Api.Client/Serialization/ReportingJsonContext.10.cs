/*
 * Provides System.Text.Json metadata and direct write routines for the query DTOs
 * QueryConsumerImpact and QueryDateRange, as part of a partial serializer context. The PropInit
 * methods build per-property tables of getters, setters and reflection lookups that the serializer
 * uses for reading and for the metadata-driven write path. The SerializeHandler methods write the
 * same members straight to a Utf8JsonWriter, using the PropName_ fields rather than these tables,
 * so the two must be kept in step by hand. Create_QueryDateRange connects the two: it registers
 * QueryDateRangePropInit as a lazy property initializer and QueryDateRangeSerializeHandler as the
 * fast writer. The public JsonTypeInfo properties resolve through Options and cache the result in
 * a backing field.
 */
#pragma warning disable CS8618, CS8669
#nullable enable annotations
#nullable disable warnings
#pragma warning disable CS9195, CS9214, CS9192

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    public partial class ReportingJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private static JsonPropertyInfo[] QueryConsumerImpactPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of slots filled below. A larger array would
            // leave null entries, and a smaller one would throw on the later index.
            var props = new JsonPropertyInfo[2];

            // Consumer is typed as QueryConsumer, so its value is read and written through
            // whatever metadata the options resolve for that type, because Converter is left null.
            var info0 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Querying.QueryConsumer>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryConsumerImpact),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryConsumerImpact)obj).Consumer,
                Setter = static (obj, value) => __set_QueryConsumerImpact_Consumer((global::Galtaro.Data.Dto.Querying.QueryConsumerImpact)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Consumer",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryConsumerImpact).GetProperty("Consumer", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Querying.QueryConsumer), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CreatePropertyInfo turns the value bag into a JsonPropertyInfo bound to these
            // options. The index chosen here is the position of the property in the table.
            props[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marks the property non-nullable. The serializer enforces this only when the options
            // ask it to respect nullable annotations, and then a null Consumer is rejected on
            // write and on read.
            props[0].IsGetNullable = false;
            props[0].IsSetNullable = false;

            // Problems is declared as IReadOnlyList<string>, an interface. When reading, the
            // serializer must therefore choose a concrete list itself.
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryConsumerImpact),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryConsumerImpact)obj).Problems,
                Setter = static (obj, value) => __set_QueryConsumerImpact_Problems((global::Galtaro.Data.Dto.Querying.QueryConsumerImpact)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Problems",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryConsumerImpact).GetProperty("Problems", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<string>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 1 is the last index, which matches the array length of 2.
            props[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            props[1].IsGetNullable = false;
            props[1].IsSetNullable = false;

            return props;
        }

        /// <summary>
        /// This is the fast-path writer. It emits Consumer and then Problems in a fixed order and
        /// delegates each value to the handler for its own type. Property names, ignore conditions
        /// and converters set in the property table have no effect here.
        /// </summary>
        private void QueryConsumerImpactSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Querying.QueryConsumerImpact value)
        {
            // A null instance becomes a JSON null instead of an empty object, so callers can pass
            // null members of parent objects straight through.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_consumer);
            // The nested handler also handles a null Consumer by writing null. The name is written
            // first so the object stays well formed.
            QueryConsumerSerializeHandler(writer, value.Consumer);
            writer.WritePropertyName(PropName_problems);
            // The list goes through its own handler, so the element format is decided there and
            // not in this method.
            IReadOnlyListStringSerializeHandler(writer, value.Problems);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Fills the backing field on first access through the options' resolver chain. Later reads
        /// return the cached instance without another lookup.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDateRange> QueryDateRange
        {
            get => _QueryDateRange ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDateRange>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Querying.QueryDateRange));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDateRange> Create_QueryDateRange(JsonSerializerOptions options)
        {
            // If the options register a custom converter for QueryDateRange, that converter's
            // metadata is used and none of the object metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Querying.QueryDateRange>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDateRange> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Querying.QueryDateRange>
                {
                    // Deserialization first creates an empty instance through the public
                    // parameterless constructor, then assigns each property through the setters in
                    // QueryDateRangePropInit. Because ConstructorParameterMetadataInitializer is
                    // null, no values are bound through constructor parameters.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Querying.QueryDateRange(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QueryDateRangePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDateRange).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder: null, types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = QueryDateRangeSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                // The same options are passed here and captured by the initializer above, so the
                // property metadata and the object metadata share one configuration.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Querying.QueryDateRange>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // This is set on both branches, so the result is attributed to this context even when
            // the custom-converter path supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] QueryDateRangePropInit(JsonSerializerOptions options)
        {
            // There are three slots for From, Through and EndToken, filled in that order at
            // indices 0 to 2.
            var props = new JsonPropertyInfo[3];

            // The getter uses a null-forgiving read of From. Together with IsGetNullable set to
            // false below, the property counts as non-nullable even though the value may still be
            // null at run time.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDateRange),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryDateRange)obj).From!,
                Setter = static (obj, value) => __set_QueryDateRange_From((global::Galtaro.Data.Dto.Querying.QueryDateRange)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "From",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDateRange).GetProperty("From", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // The following two lines set both nullability flags to false. This has an effect only
            // when the options respect nullable annotations.
            props[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            props[0].IsGetNullable = false;
            props[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDateRange),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryDateRange)obj).Through!,
                Setter = static (obj, value) => __set_QueryDateRange_Through((global::Galtaro.Data.Dto.Querying.QueryDateRange)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Through",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDateRange).GetProperty("Through", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Through takes index 1, between From and EndToken, which matches the write order in
            // the handler.
            props[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            props[1].IsGetNullable = false;
            props[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDateRange),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryDateRange)obj).EndToken!,
                Setter = static (obj, value) => __set_QueryDateRange_EndToken((global::Galtaro.Data.Dto.Querying.QueryDateRange)obj, value!),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EndToken",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDateRange).GetProperty("EndToken", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // EndToken fills the final slot, so every entry in the array is set before it is
            // returned.
            props[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            props[2].IsGetNullable = false;
            props[2].IsSetNullable = false;

            return props;
        }

        /// <summary>
        /// The three members are written as strings in the order From, Through, EndToken. The JSON
        /// names come from the PropName_ fields, not from the PropertyName values above.
        /// </summary>
        private void QueryDateRangeSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Querying.QueryDateRange value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // WriteString writes a JSON null when its string argument is null. An instance with
            // From "a", Through null and EndToken "z" therefore still produces three members, with
            // the middle one null.
            writer.WriteString(PropName_from, value.From);
            writer.WriteString(PropName_through, value.Through);
            writer.WriteString(PropName_endToken, value.EndToken);
            // Ends the object opened above. Every return path after the null check writes a
            // matching start and end.
            writer.WriteEndObject();
        }

        /// <summary>
        /// This works like QueryDateRange: the first read resolves QueryDefinition metadata through
        /// Options and stores it, and later reads reuse the stored instance.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDefinition> QueryDefinition
        {
            get => _QueryDefinition ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDefinition>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition));
        }
    }
}
#pragma warning restore CS8618, CS8669
