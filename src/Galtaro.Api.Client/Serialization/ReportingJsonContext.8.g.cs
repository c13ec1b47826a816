#nullable disable warnings

namespace Galtaro.Api.Client.Serialization
{
    public partial class ReportingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] LegacyOnboardRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[11];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).ReportCode,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_ReportCode((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value!),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ReportCode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("ReportCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).Name,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_Name((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value!),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).Description,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_Description((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value!),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).ReportKey,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_ReportKey((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value!),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ReportKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("ReportKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).Group,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_Group((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value!),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Group",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("Group", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).QueryKey,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_QueryKey((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value!),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "QueryKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("QueryKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).DataShape,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_DataShape((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value!),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DataShape",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("DataShape", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).TenantKeys,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_TenantKeys((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value!),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "TenantKeys",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("TenantKeys", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<string>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;

            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.LegacyCompanyGateProposal>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).Companies,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_Companies((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value!),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Companies",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("Companies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.LegacyCompanyGateProposal>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);
            properties[8].IsGetNullable = false;
            properties[8].IsSetNullable = false;

            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).IsAutoSubscribe,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_IsAutoSubscribe((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "IsAutoSubscribe",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("IsAutoSubscribe", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info9);

            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Reporting.LegacyCreateQueryRequest>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj).CreateQuery,
                Setter = static (obj, value) => __set_LegacyOnboardRequest_CreateQuery((global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest)obj, value),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "CreateQuery",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest).GetProperty("CreateQuery", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Reporting.LegacyCreateQueryRequest), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info10);

            return properties;
        }
    }
}
