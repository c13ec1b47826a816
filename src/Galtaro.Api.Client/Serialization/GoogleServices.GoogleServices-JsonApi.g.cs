namespace Galtaro.Api.Client.Serialization
{
    using Galtaro.Data.Dto.Geography;
    using System;
    using System.Buffers;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    
    public partial class GeographyJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PredictionPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.Prediction),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).description,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).description = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.Prediction).GetProperty("description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Geography.Matched_Substrings[]>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Geography.Matched_Substrings[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.Prediction),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).matched_substrings,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).matched_substrings = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "matched_substrings",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.Prediction).GetProperty("matched_substrings", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Galtaro.Data.Dto.Geography.Matched_Substrings[]), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.Prediction),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).place_id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).place_id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "place_id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.Prediction).GetProperty("place_id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.Prediction),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).reference,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).reference = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "reference",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.Prediction).GetProperty("reference", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Geography.Structured_Formatting>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Geography.Structured_Formatting>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.Prediction),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).structured_formatting,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).structured_formatting = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "structured_formatting",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.Prediction).GetProperty("structured_formatting", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Galtaro.Data.Dto.Geography.Structured_Formatting), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Geography.Term[]>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Geography.Term[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.Prediction),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).terms,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).terms = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "terms",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.Prediction).GetProperty("terms", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Galtaro.Data.Dto.Geography.Term[]), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string[]>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.Prediction),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).types,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Geography.Prediction)obj).types = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "types",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.Prediction).GetProperty("types", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string[]), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            });
            properties[6].IsGetNullable = false;
            properties[6].IsSetNullable = false;
            return properties;
        }
        
        private void PredictionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Geography.Prediction? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartObject();
            
            writer.WriteString(PropName_description, value.description);
            writer.WritePropertyName(PropName_matched_substrings);
            Matched_SubstringsArraySerializeHandler(writer, value.matched_substrings);
            writer.WriteString(PropName_place_id, value.place_id);
            writer.WriteString(PropName_reference, value.reference);
            writer.WritePropertyName(PropName_structured_formatting);
            Structured_FormattingSerializeHandler(writer, value.structured_formatting);
            writer.WritePropertyName(PropName_terms);
            TermArraySerializeHandler(writer, value.terms);
            writer.WritePropertyName(PropName_types);
            StringArraySerializeHandler(writer, value.types);
            
            writer.WriteEndObject();
        }
        
        public JsonTypeInfo<global::Galtaro.Data.Dto.Geography.Prediction[]> PredictionArray
        {
            get => _PredictionArray ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Geography.Prediction[]>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Geography.Prediction[]));
        }
        
        private JsonTypeInfo<global::Galtaro.Data.Dto.Geography.Prediction[]> Create_PredictionArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Geography.Prediction[]>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Geography.Prediction[]> jsonTypeInfo))
            {
                var info = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Galtaro.Data.Dto.Geography.Prediction[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = PredictionArraySerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo<global::Galtaro.Data.Dto.Geography.Prediction>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }
            
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        private void PredictionArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Geography.Prediction[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartArray();
            for (int i = 0; i < value.Length; i++)
            {
                PredictionSerializeHandler(writer, value[i]);
            }
            
            writer.WriteEndArray();
        }
        
        public JsonTypeInfo<global::Galtaro.Data.Dto.Geography.Result> Result
        {
            get => _Result ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Geography.Result>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Geography.Result));
        }
        
        private JsonTypeInfo<global::Galtaro.Data.Dto.Geography.Result> Create_Result(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Geography.Result>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Geography.Result> jsonTypeInfo))
            {
                var ctorInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Geography.Result>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Geography.Result(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ResultPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.Result).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ResultSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Geography.Result>(options, ctorInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
