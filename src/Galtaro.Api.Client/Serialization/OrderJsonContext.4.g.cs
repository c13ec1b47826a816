#pragma warning disable CS1591

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    
    public partial class OrderJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
            private static JsonPropertyInfo[] SearchColumnFilterPropInit(JsonSerializerOptions options)
            {
                JsonPropertyInfo[] properties = new JsonPropertyInfo[7];
                
                var info0 = new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Key,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Key = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Key",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Key", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<Type>(), null),
                };
                properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
                properties[0].IsGetNullable = false;
                properties[0].IsSetNullable = false;
                
                var info1 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Search.SearchFilterOperator>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Operator,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Operator = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Operator",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Operator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.Search.SearchFilterOperator), System.Array.Empty<Type>(), null),
                };
                properties[1] = JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Search.SearchFilterOperator>(options, info1);
                
                var info2 = new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Value,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Value = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Value",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Value", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<Type>(), null),
                };
                properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
                
                var info3 = new JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Value2,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Value2 = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Value2",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Value2", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<Type>(), null),
                };
                properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
                
                var info4 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<string>>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Values,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Values = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Values",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Values", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<string>), System.Array.Empty<Type>(), null),
                };
                properties[4] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<string>>(options, info4);
                
                var info5 = new JsonPropertyInfoValues<int?>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Scope,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Scope = value,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "Scope",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Scope", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(int?), System.Array.Empty<Type>(), null),
                };
                properties[5] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info5);
                
                var info6 = new JsonPropertyInfoValues<bool>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).IsValueless,
                    Setter = null,
                    IgnoreCondition = default,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = default,
                    PropertyName = "IsValueless",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("IsValueless", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(bool), System.Array.Empty<Type>(), null),
                };
                properties[6] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);
                
                return properties;
            }
            
            private void SearchColumnFilterSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Search.SearchColumnFilter value)
            {
                if (value is null)
                {
                    writer.WriteNullValue();
                    return;
                }
                
                writer.WriteStartObject();
                
                writer.WriteString(PropName_key, value.Key);
                writer.WritePropertyName(PropName_operator);
                JsonSerializer.Serialize(writer, value.Operator, SearchFilterOperator);
                writer.WriteString(PropName_value, value.Value);
                writer.WriteString(PropName_value2, value.Value2);
                writer.WritePropertyName(PropName_values);
                ListStringSerializeHandler(writer, value.Values);
                writer.WritePropertyName(PropName_scope);
                JsonSerializer.Serialize(writer, value.Scope, NullableInt32);
                writer.WriteBoolean(PropName_isValueless, value.IsValueless);
                
                writer.WriteEndObject();
            }
            public JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchFilterOperator> SearchFilterOperator
            {
                get => _SearchFilterOperator ?? (_SearchFilterOperator = (JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchFilterOperator>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Search.SearchFilterOperator)));
            }
            
            private JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchFilterOperator> Create_SearchFilterOperator(JsonSerializerOptions options)
            {
                if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Search.SearchFilterOperator>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchFilterOperator> jsonTypeInfo))
                {
                    jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Search.SearchFilterOperator>(options, (JsonConverter)JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Search.SearchFilterOperator>(options));
                }
                jsonTypeInfo.OriginatingResolver = this;
                return jsonTypeInfo;
            }
            
            
            public JsonTypeInfo<global::Galtaro.Data.Dto.Shared.NamedLookupDto> NamedLookupDto
            {
                get => _NamedLookupDto ?? (_NamedLookupDto = (JsonTypeInfo<global::Galtaro.Data.Dto.Shared.NamedLookupDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Shared.NamedLookupDto)));
            }
            
            private JsonTypeInfo<global::Galtaro.Data.Dto.Shared.NamedLookupDto> Create_NamedLookupDto(JsonSerializerOptions options)
            {
                if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Shared.NamedLookupDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Shared.NamedLookupDto> jsonTypeInfo))
                {
                    var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Shared.NamedLookupDto>
                    {
                        ObjectCreator = static () => new global::Galtaro.Data.Dto.Shared.NamedLookupDto(),
                        ObjectWithParameterizedConstructorCreator = null,
                        PropertyMetadataInitializer = _ => NamedLookupDtoPropInit(options),
                        ConstructorParameterMetadataInitializer = null,
                        ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Shared.NamedLookupDto).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, Array.Empty<Type>(), null),
                        SerializeHandler = NamedLookupDtoSerializeHandler,
                        TypeClassifierFactory = null,
                    };
                    jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Shared.NamedLookupDto>(options, objectInfo);
                    jsonTypeInfo.NumberHandling = null;
                    jsonTypeInfo.PolymorphismOptions = new();
                }
                jsonTypeInfo.OriginatingResolver = this;
                return jsonTypeInfo;
            }
        }
    }
#pragma warning restore CS1591
