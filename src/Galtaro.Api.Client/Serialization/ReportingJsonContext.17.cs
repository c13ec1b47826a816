namespace Galtaro.Api.Client.Serialization {
    using System.Collections.Generic;
    using System.Text.Json.Serialization;
    using Galtaro.Data.Dto.Reporting;
    using Galtaro.Data.Dto.Querying;

    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false,
        GenerationMode = JsonSourceGenerationMode.Default)]
    [JsonSerializable(typeof(ReportCatalogItem))]
    [JsonSerializable(typeof(List<ReportCatalogItem>))]
    [JsonSerializable(typeof(ReportHomeDto))]
    [JsonSerializable(typeof(ReportDesignerGalleryDto))]
    [JsonSerializable(typeof(ReportCategoryDto))]
    [JsonSerializable(typeof(List<ReportCategoryDto>))]
    [JsonSerializable(typeof(ReportRecentRunDto))]
    [JsonSerializable(typeof(List<ReportRecentRunDto>))]
    [JsonSerializable(typeof(Dictionary<string, List<string>>))]
    [JsonSerializable(typeof(List<string>))]
    [JsonSerializable(typeof(Dictionary<string, bool>))]
    [JsonSerializable(typeof(ReportMetadata))]
    [JsonSerializable(typeof(List<ReportMetadata>))]
    [JsonSerializable(typeof(ReportRenderEngine))]
    [JsonSerializable(typeof(QueryFieldLink))]
    [JsonSerializable(typeof(PivotLayout))]
    [JsonSerializable(typeof(SavedPivotLayout))]
    [JsonSerializable(typeof(List<SavedPivotLayout>))]
    [JsonSerializable(typeof(SavedPivotLayoutList))]
    [JsonSerializable(typeof(SavePivotLayoutRequest))]
    [JsonSerializable(typeof(UpdatePivotLayoutRequest))]
    [JsonSerializable(typeof(LegacyReportSummary))]
    [JsonSerializable(typeof(List<LegacyReportSummary>))]
    [JsonSerializable(typeof(LegacyReportGroupDto))]
    [JsonSerializable(typeof(List<LegacyReportGroupDto>))]
    [JsonSerializable(typeof(LegacyCompanyGateProposal))]
    [JsonSerializable(typeof(List<LegacyCompanyGateProposal>))]
    [JsonSerializable(typeof(LegacyOnboardPreview))]
    [JsonSerializable(typeof(LegacyOnboardRequest))]
    [JsonSerializable(typeof(LegacyGeneratedQuery))]
    [JsonSerializable(typeof(LegacyCreateQueryRequest))]
    [JsonSerializable(typeof(LegacyOnboardResult))]
    // ---- report email system ----
    [JsonSerializable(typeof(CreateReportRequest))]
    [JsonSerializable(typeof(EmailRecipientDto))]
    [JsonSerializable(typeof(List<EmailRecipientDto>))]
    [JsonSerializable(typeof(ReportPrintPages))]
    [JsonSerializable(typeof(ReportEmailDraft))]
    [JsonSerializable(typeof(ReportEmailSendRequest))]
    [JsonSerializable(typeof(ReportEmailResult))]
    [JsonSerializable(typeof(ReportEmailReconnectDto))]
    [JsonSerializable(typeof(EmailSignatureDto))]
    // ---- Query server-gates ----
    [JsonSerializable(typeof(ReportParameterPrompt))]
    [JsonSerializable(typeof(List<ReportParameterPrompt>))]
    [JsonSerializable(typeof(ReportGateSet))]
    [JsonSerializable(typeof(CapabilityGate))]
    [JsonSerializable(typeof(TenantGate))]
    [JsonSerializable(typeof(CompanyGate))]
    [JsonSerializable(typeof(List<CapabilityGate>))]
    [JsonSerializable(typeof(List<TenantGate>))]
    [JsonSerializable(typeof(List<CompanyGate>))]
    [JsonSerializable(typeof(TenantGateOption))]
    [JsonSerializable(typeof(List<TenantGateOption>))]
    [JsonSerializable(typeof(CompanyGateOption))]
    [JsonSerializable(typeof(List<CompanyGateOption>))]
    // ---- Query parameters + filter semantics ----
    [JsonSerializable(typeof(ReportParameterDef))]
    [JsonSerializable(typeof(List<ReportParameterDef>))]
    [JsonSerializable(typeof(QueryParameter))]
    [JsonSerializable(typeof(List<QueryParameter>))]
    [JsonSerializable(typeof(FilterGroup))]
    [JsonSerializable(typeof(FilterRule))]
    [JsonSerializable(typeof(FilterCondition))]
    [JsonSerializable(typeof(FilterOperator))]
    [JsonSerializable(typeof(FieldDataType))]
    // ---- Query descriptors + system results ----
    [JsonSerializable(typeof(DataQueryDescriptor))]
    [JsonSerializable(typeof(List<DataQueryDescriptor>))]
    [JsonSerializable(typeof(QueryFieldSchema))]
    [JsonSerializable(typeof(QueryField))]
    [JsonSerializable(typeof(List<QueryField>))]
    [JsonSerializable(typeof(QueryDefinition))]
    [JsonSerializable(typeof(List<QueryDefinition>))]
    [JsonSerializable(typeof(QueryDefinitionSet))]
    [JsonSerializable(typeof(List<QueryDefinitionSet>))]
    [JsonSerializable(typeof(QueryDefinitionField))]
    [JsonSerializable(typeof(List<QueryDefinitionField>))]
    [JsonSerializable(typeof(DataQueryResultShape))]
    [JsonSerializable(typeof(ModelEntityInfo))]
    [JsonSerializable(typeof(List<ModelEntityInfo>))]
    [JsonSerializable(typeof(ModelFieldInfo))]
    [JsonSerializable(typeof(List<ModelFieldInfo>))]
    [JsonSerializable(typeof(QueryRelationSuggestion))]
    [JsonSerializable(typeof(QueryRegistryEntry))]
    [JsonSerializable(typeof(List<QueryRegistryEntry>))]
    [JsonSerializable(typeof(QueryConsumer))]
    [JsonSerializable(typeof(List<QueryConsumer>))]
    [JsonSerializable(typeof(QueryConsumerImpact))]
    [JsonSerializable(typeof(QueryImpact))]
    [JsonSerializable(typeof(QueryParameterBinding))]
    [JsonSerializable(typeof(List<QueryParameterBinding>))]
    [JsonSerializable(typeof(ParameterOptionBinding))]
    [JsonSerializable(typeof(List<ParameterOptionBinding>))]
    [JsonSerializable(typeof(QueryDefinitionSort))]
    [JsonSerializable(typeof(List<QueryDefinitionSort>))]
    [System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class ReportingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QueryLookupPropInit(global::System.Text.Json.JsonSerializerOptions options) {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryLookup),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryLookup)obj).Entity,
                Setter = static (obj, value) => __set_QueryLookup_Entity((global::Galtaro.Data.Dto.Querying.QueryLookup)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Entity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryLookup).GetProperty("Entity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Querying.QueryLookupCorrelation>> {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryLookup),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryLookup)obj).Correlations,
                Setter = static (obj, value) => __set_QueryLookup_Correlations((global::Galtaro.Data.Dto.Querying.QueryLookup)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Correlations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryLookup).GetProperty("Correlations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Querying.QueryLookupCorrelation>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Querying.FilterGroup> {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryLookup),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryLookup)obj).Filter,
                Setter = static (obj, value) => __set_QueryLookup_Filter((global::Galtaro.Data.Dto.Querying.QueryLookup)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Filter",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryLookup).GetProperty("Filter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Querying.FilterGroup), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort>> {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryLookup),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryLookup)obj).OrderBy,
                Setter = static (obj, value) => __set_QueryLookup_OrderBy((global::Galtaro.Data.Dto.Querying.QueryLookup)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OrderBy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryLookup).GetProperty("OrderBy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryLookup),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryLookup)obj).SelectPath,
                Setter = static (obj, value) => __set_QueryLookup_SelectPath((global::Galtaro.Data.Dto.Querying.QueryLookup)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SelectPath",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryLookup).GetProperty("SelectPath", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryLookup),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryLookup)obj).Skip,
                Setter = static (obj, value) => __set_QueryLookup_Skip((global::Galtaro.Data.Dto.Querying.QueryLookup)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Skip",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryLookup).GetProperty("Skip", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryLookup),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryLookup)obj).IncludeDeleted,
                Setter = static (obj, value) => __set_QueryLookup_IncludeDeleted((global::Galtaro.Data.Dto.Querying.QueryLookup)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IncludeDeleted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryLookup).GetProperty("IncludeDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

            return properties;
        }
        private void QueryLookupSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Querying.QueryLookup? value) {
            if (value is null) {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_entity, value.Entity);
            writer.WritePropertyName(PropName_correlations);
            IReadOnlyListQueryLookupCorrelationSerializeHandler(writer, value.Correlations);
            writer.WritePropertyName(PropName_filter);
            FilterGroupSerializeHandler(writer, value.Filter);
            writer.WritePropertyName(PropName_orderBy);
            IReadOnlyListQueryDefinitionSortSerializeHandler(writer, value.OrderBy);
            writer.WriteString(PropName_selectPath, value.SelectPath);
            writer.WriteNumber(PropName_skip, value.Skip);
            writer.WriteBoolean(PropName_includeDeleted, value.IncludeDeleted);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the type information for the <see cref="global::Galtaro.Data.Dto.Querying.QueryLookupCorrelation"/> type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<Galtaro.Data.Dto.Querying.QueryLookupCorrelation> QueryLookupCorrelation {
            get => _QueryLookupCorrelation ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryLookupCorrelation>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Querying.QueryLookupCorrelation));
        }
    }
}
