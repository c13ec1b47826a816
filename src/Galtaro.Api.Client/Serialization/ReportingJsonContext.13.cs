/*
 * Supplies System.Text.Json type metadata and direct JSON writers for query definition DTOs, as
 * one part of a partial serializer context. The public type-info properties are lazy: the first
 * read asks Options.GetTypeInfo and caches the cast result in a backing field, so later reads skip
 * the lookup. Each Create_ method either takes the type info built around a converter registered
 * at runtime, or describes the object itself: how to construct an instance and, through a PropInit
 * method, each property's getter, setter and name. The SerializeHandler methods write objects
 * straight to a Utf8JsonWriter in a fixed property order and hand nested values to sibling
 * handlers. Warning 1591, which reports visible members without XML documentation, is turned off
 * here and restored after the namespace.
 */
#pragma warning disable 1591

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Querying;
    using global::Galtaro.Data.Dto.Reporting;
    
    public partial class ReportingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes a QueryDefinitionSet as one JSON object with its properties always in the order
        /// below. The names on the wire come from the PropName_ fields, not from the C# property
        /// names, so renaming a DTO property alone does not change the output.
        /// </summary>
        private void QueryDefinitionSetSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Querying.QueryDefinitionSet value)
        {
            // A null set becomes a JSON null. Returning right away keeps the writer balanced,
            // because no start or end object has been written yet.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartObject();
            
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_rootEntity, value.RootEntity);
            // Each WritePropertyName must come before the matching handler call, because the
            // nested handlers write only a value and never a name. Without it, the writer would be
            // asked for a value inside an object that has no name, which by default makes it
            // throw.
            writer.WritePropertyName(PropName_fields);
            this.IReadOnlyListQueryDefinitionFieldSerializeHandler(writer, value.Fields);
            writer.WritePropertyName(PropName_filter);
            this.FilterGroupSerializeHandler(writer, value.Filter);
            writer.WritePropertyName(PropName_parameters);
            this.IReadOnlyListQueryParameterSerializeHandler(writer, value.Parameters);
            writer.WritePropertyName(PropName_parameterBindings);
            this.IReadOnlyListQueryParameterBindingSerializeHandler(writer, value.ParameterBindings);
            writer.WritePropertyName(PropName_orderBy);
            this.IReadOnlyListQueryDefinitionSortSerializeHandler(writer, value.OrderBy);
            writer.WritePropertyName(PropName_variables);
            // Variables goes through the same list handler as Fields, so both come out as arrays
            // of the same element shape.
            this.IReadOnlyListQueryDefinitionFieldSerializeHandler(writer, value.Variables);
            writer.WritePropertyName(PropName_rowFilter);
            // RowFilter reuses the FilterGroup handler that Filter uses, so the two filters share
            // one JSON layout.
            this.FilterGroupSerializeHandler(writer, value.RowFilter);
            writer.WritePropertyName(PropName_parameterOptions);
            this.IReadOnlyListQueryParameterOptionSourceSerializeHandler(writer, value.ParameterOptions);
            writer.WriteString(PropName_parentSetName, value.ParentSetName);
            writer.WriteString(PropName_parentColumn, value.ParentColumn);
            writer.WriteString(PropName_childPath, value.ChildPath);
            // The boolean is always written, including false. This handler has no default-value
            // skipping.
            writer.WriteBoolean(PropName_includeDeleted, value.IncludeDeleted);
            writer.WritePropertyName(PropName_sources);
            // Sources holds further QueryDefinitionSet items, and the list handler writes each one
            // back through this method. Nesting depth in the JSON therefore follows the nesting of
            // Sources.
            this.IReadOnlyListQueryDefinitionSetSerializeHandler(writer, value.Sources);
            writer.WritePropertyName(PropName_dateRanges);
            this.IReadOnlyListQueryDateRangeSerializeHandler(writer, value.DateRanges);
            writer.WritePropertyName(PropName_repeat);
            this.QueryRowRepeatSerializeHandler(writer, value.Repeat);
            // Closes the object opened above, after the last property, repeat.
            writer.WriteEndObject();
        }
        /// <summary>
        /// The cast assumes Options returns the generic JsonTypeInfo for QueryDefinitionSort when
        /// asked with its Type. The ??= caches that instance in _QueryDefinitionSort on first
        /// access.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort> QueryDefinitionSort
        {
            get => this._QueryDefinitionSort ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort>)this.Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort));
        }
        
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort> Create_QueryDefinitionSort(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a custom converter for QueryDefinitionSort, the type info built
            // around that converter is used and none of the object metadata below is created.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort>
                {
                    // Deserialization starts from the parameterless constructor and then fills
                    // values through the setters defined in QueryDefinitionSortPropInit. No
                    // constructor parameters are bound.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Querying.QueryDefinitionSort(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QueryDefinitionSortPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = QueryDefinitionSortSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                
                // NumberHandling set to null means this type adds no number handling of its own,
                // so the setting from the options applies.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
          
            // Both branches mark this context as the resolver that produced the type info,
            // including the custom-converter branch.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds the three property descriptors in a fixed index order: SourcePath, Descending,
        /// Expression. The setters go through __set_ helpers rather than direct assignment.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QueryDefinitionSortPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];
            
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinitionSort)obj).SourcePath,
                Setter = static (obj, value) => __set_QueryDefinitionSort_SourcePath((global::Galtaro.Data.Dto.Querying.QueryDefinitionSort)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SourcePath",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort).GetProperty("SourcePath", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            
            // SourcePath is flagged as non-nullable for both get and set. When the options enforce
            // nullable annotations, a null SourcePath is rejected during serialization or
            // deserialization. Otherwise these flags have no effect.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            // Descending is a bool, a value type, so no nullability flags are set for it.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinitionSort)obj).Descending,
                Setter = static (obj, value) => __set_QueryDefinitionSort_Descending((global::Galtaro.Data.Dto.Querying.QueryDefinitionSort)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Descending",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort).GetProperty("Descending", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            
            // The index must match the order the descriptors are built in. properties[1] is
            // Descending.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Unlike SourcePath, Expression keeps the default nullability flags, so a null
            // Expression is not rejected even when annotations are enforced.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Querying.QueryExpression>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinitionSort)obj).Expression,
                Setter = static (obj, value) => __set_QueryDefinitionSort_Expression((global::Galtaro.Data.Dto.Querying.QueryDefinitionSort)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Expression",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort).GetProperty("Expression", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Querying.QueryExpression), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            
            // The array is full at three entries. Adding a property means raising the array size
            // above as well.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            return properties;
        }
        
        /// <summary>
        /// Writes a QueryDefinitionSort as an object with sourcePath, descending and expression, in
        /// that order. A null sort becomes a JSON null.
        /// </summary>
        private void QueryDefinitionSortSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Querying.QueryDefinitionSort value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartObject();
            
            // WriteString takes the SourcePath value as is. This handler adds no check beyond what
            // the writer itself does.
            writer.WriteString(PropName_sourcePath, value.SourcePath);
            writer.WriteBoolean(PropName_descending, value.Descending);
            // The name is written here because QueryExpressionSerializeHandler writes only the
            // value for the nested expression.
            writer.WritePropertyName(PropName_expression);
            this.QueryExpressionSerializeHandler(writer, value.Expression);
            writer.WriteEndObject();
        }
        /// <summary>
        /// This is the same lazy pattern as QueryDefinitionSort. The first read fetches and casts
        /// the type info, and _QueryExpression holds it afterwards.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryExpression> QueryExpression
        {
            get => this._QueryExpression ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryExpression>)this.Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Querying.QueryExpression));
        }
        
        /// <summary>
        /// This mirrors Create_QueryDefinitionSort. The property list comes from
        /// QueryExpressionPropInit, which is invoked through the initializer delegate only when
        /// property metadata is first needed.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryExpression> Create_QueryExpression(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter registered at runtime for QueryExpression takes priority, and the object
            // description below is then skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Querying.QueryExpression>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryExpression> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Querying.QueryExpression>
                {
                    // Instances are created with the parameterless constructor. Providing
                    // QueryExpressionSerializeHandler as SerializeHandler lets the serializer
                    // write this type directly instead of walking the property metadata.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Querying.QueryExpression(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QueryExpressionPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryExpression).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = QueryExpressionSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                
                // CreateObjectInfo combines the values above with the options into the final type
                // info.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Querying.QueryExpression>(options, objectInfo);
                // A null NumberHandling leaves number handling to the options.
                jsonTypeInfo.NumberHandling = null;
            }
          
            // This is set after either branch, so even converter-based type info reports this
            // context as its origin.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore 1591
