#pragma warning disable CS8669
namespace Galtaro.Api.Client.Serialization
{
    public partial class EntityJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnValuesDto> SearchColumnValuesDto => _SearchColumnValuesDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Search.SearchColumnValuesDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Search.SearchColumnValuesDto));

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SearchColumnFilterPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Key,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Key = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Key",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Key", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            var properties0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];
            properties0[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties0[0].IsGetNullable = false;
            properties0[0].IsSetNullable = false;
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Search.SearchFilterOperator>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Operator,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Operator = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Operator",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Operator", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Search.SearchFilterOperator), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties0[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Value,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Value = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Value",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Value", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties0[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Value2,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Value2 = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Value2",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Value2", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties0[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<string>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Values,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Values = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Values",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Values", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<string>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties0[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Scope,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).Scope = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Scope",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("Scope", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties0[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Search.SearchColumnFilter)obj).IsValueless,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsValueless",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Search.SearchColumnFilter).GetProperty("IsValueless", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties0[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
            return properties0;
        }
        private void SearchColumnFilterSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Search.SearchColumnFilter? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteString(PropName_key, value.Key);
            writer.WritePropertyName(PropName_operator);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Operator, SearchFilterOperator);
            writer.WriteString(PropName_value, value.Value);
            writer.WriteString(PropName_value2, value.Value2);
            writer.WritePropertyName(PropName_values);
            ListStringSerializeHandler(writer, value.Values);
            writer.WritePropertyName(PropName_scope);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Scope, NullableInt32);
            writer.WriteBoolean(PropName_isValueless, value.IsValueless);
            writer.WriteEndObject();
        }
    }
}
#pragma warning restore CS8669
