#pragma warning disable CS8669

using System.CodeDom.Compiler;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Api.Client.Serialization
{
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(ReportCatalogItem))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ReportCatalogItem>))]
    [JsonSerializable(typeof(ReportHomeDto))]
    [JsonSerializable(typeof(ReportDesignerGalleryDto))]
    [JsonSerializable(typeof(ReportCategoryDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ReportCategoryDto>))]
    [JsonSerializable(typeof(ReportRecentRunDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ReportRecentRunDto>))]
    [JsonSerializable(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))]
    [JsonSerializable(typeof(System.Collections.Generic.List<string>))]
    [JsonSerializable(typeof(System.Collections.Generic.Dictionary<string, bool>))]
    [JsonSerializable(typeof(ReportMetadata))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ReportMetadata>))]
    [JsonSerializable(typeof(ReportRenderEngine))]
    [JsonSerializable(typeof(QueryFieldLink))]
    [JsonSerializable(typeof(PivotLayout))]
    [JsonSerializable(typeof(SavedPivotLayout))]
    [JsonSerializable(typeof(System.Collections.Generic.List<SavedPivotLayout>))]
    [JsonSerializable(typeof(SavedPivotLayoutList))]
    [JsonSerializable(typeof(SavePivotLayoutRequest))]
    [JsonSerializable(typeof(UpdatePivotLayoutRequest))]
    [JsonSerializable(typeof(LegacyReportSummary))]
    [JsonSerializable(typeof(System.Collections.Generic.List<LegacyReportSummary>))]
    [JsonSerializable(typeof(LegacyReportGroupDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<LegacyReportGroupDto>))]
    [JsonSerializable(typeof(LegacyCompanyGateProposal))]
    [JsonSerializable(typeof(System.Collections.Generic.List<LegacyCompanyGateProposal>))]
    [JsonSerializable(typeof(LegacyOnboardPreview))]
    [JsonSerializable(typeof(LegacyOnboardRequest))]
    [JsonSerializable(typeof(LegacyGeneratedQuery))]
    [JsonSerializable(typeof(LegacyCreateQueryRequest))]
    [JsonSerializable(typeof(LegacyOnboardResult))]
    [JsonSerializable(typeof(CreateReportRequest))]
    [JsonSerializable(typeof(EmailRecipientDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<EmailRecipientDto>))]
    [JsonSerializable(typeof(ReportPrintPages))]
    [JsonSerializable(typeof(ReportEmailDraft))]
    [JsonSerializable(typeof(ReportEmailSendRequest))]
    [JsonSerializable(typeof(ReportEmailResult))]
    [JsonSerializable(typeof(ReportEmailReconnectDto))]
    [JsonSerializable(typeof(EmailSignatureDto))]
    [JsonSerializable(typeof(ReportParameterPrompt))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ReportParameterPrompt>))]
    [JsonSerializable(typeof(ReportGateSet))]
    [JsonSerializable(typeof(CapabilityGate))]
    [JsonSerializable(typeof(TenantGate))]
    [JsonSerializable(typeof(CompanyGate))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CapabilityGate>))]
    [JsonSerializable(typeof(System.Collections.Generic.List<TenantGate>))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CompanyGate>))]
    [JsonSerializable(typeof(TenantGateOption))]
    [JsonSerializable(typeof(System.Collections.Generic.List<TenantGateOption>))]
    [JsonSerializable(typeof(CompanyGateOption))]
    [JsonSerializable(typeof(System.Collections.Generic.List<CompanyGateOption>))]
    [JsonSerializable(typeof(ReportParameterDef))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ReportParameterDef>))]
    [JsonSerializable(typeof(QueryParameter))]
    [JsonSerializable(typeof(System.Collections.Generic.List<QueryParameter>))]
    [JsonSerializable(typeof(FilterGroup))]
    [JsonSerializable(typeof(FilterRule))]
    [JsonSerializable(typeof(FilterCondition))]
    [JsonSerializable(typeof(FilterOperator))]
    [JsonSerializable(typeof(FieldDataType))]
    [JsonSerializable(typeof(DataQueryDescriptor))]
    [JsonSerializable(typeof(System.Collections.Generic.List<DataQueryDescriptor>))]
    [JsonSerializable(typeof(QueryFieldSchema))]
    [JsonSerializable(typeof(QueryField))]
    [JsonSerializable(typeof(System.Collections.Generic.List<QueryField>))]
    [JsonSerializable(typeof(QueryDefinition))]
    [JsonSerializable(typeof(System.Collections.Generic.List<QueryDefinition>))]
    [JsonSerializable(typeof(QueryDefinitionSet))]
    [JsonSerializable(typeof(System.Collections.Generic.List<QueryDefinitionSet>))]
    [JsonSerializable(typeof(QueryDefinitionField))]
    [JsonSerializable(typeof(System.Collections.Generic.List<QueryDefinitionField>))]
    [JsonSerializable(typeof(DataQueryResultShape))]
    [JsonSerializable(typeof(ModelEntityInfo))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ModelEntityInfo>))]
    [JsonSerializable(typeof(ModelFieldInfo))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ModelFieldInfo>))]
    [JsonSerializable(typeof(QueryRelationSuggestion))]
    [JsonSerializable(typeof(QueryRegistryEntry))]
    [JsonSerializable(typeof(System.Collections.Generic.List<QueryRegistryEntry>))]
    [JsonSerializable(typeof(QueryConsumer))]
    [JsonSerializable(typeof(System.Collections.Generic.List<QueryConsumer>))]
    [JsonSerializable(typeof(QueryConsumerImpact))]
    [JsonSerializable(typeof(QueryImpact))]
    [JsonSerializable(typeof(QueryParameterBinding))]
    [JsonSerializable(typeof(System.Collections.Generic.List<QueryParameterBinding>))]
    [JsonSerializable(typeof(ParameterOptionBinding))]
    [JsonSerializable(typeof(System.Collections.Generic.List<ParameterOptionBinding>))]
    [JsonSerializable(typeof(QueryDefinitionSort))]
    [JsonSerializable(typeof(System.Collections.Generic.List<QueryDefinitionSort>))]
    [GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class ReportingJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private void QueryParameterOptionSourceSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, Galtaro.Data.Dto.Querying.QueryParameterOptionSource? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_parameter, value.Parameter);
            writer.WriteString(PropName_entity, value.Entity);
            writer.WritePropertyName(PropName_values);
            IReadOnlyListParameterOptionSerializeHandler(writer, value.Values);
            writer.WriteString(PropName_valuePath, value.ValuePath);
            writer.WriteString(PropName_labelPath, value.LabelPath);
            writer.WritePropertyName(PropName_filter);
            FilterGroupSerializeHandler(writer, value.Filter);
            writer.WritePropertyName(PropName_orderBy);
            IReadOnlyListQueryDefinitionSortSerializeHandler(writer, value.OrderBy);
            writer.WritePropertyName(PropName_labelExpression);
            QueryExpressionSerializeHandler(writer, value.LabelExpression);
            writer.WriteBoolean(PropName_distinctValues, value.DistinctValues);
            writer.WriteEndObject();
        }

        public JsonTypeInfo<QueryRegistryEntry> QueryRegistryEntry
        {
            get => _QueryRegistryEntry ?? (_QueryRegistryEntry = (JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryRegistryEntry>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryRegistryEntry> Create_QueryRegistryEntry(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Querying.QueryRegistryEntry>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryRegistryEntry> objectInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Querying.QueryRegistryEntry> objectInfo2 = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Querying.QueryRegistryEntry>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Querying.QueryRegistryEntry(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QueryRegistryEntryPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = QueryRegistryEntrySerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                objectInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Querying.QueryRegistryEntry>(options, objectInfo2);
                objectInfo.NumberHandling = null;
            }

            objectInfo.OriginatingResolver = this;
            return objectInfo;
        }

        private static JsonPropertyInfo[] QueryRegistryEntryPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] array = new JsonPropertyInfo[5];
            JsonPropertyInfoValues<string> jsonPropertyInfoValues = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)obj).Key,
                Setter = static (obj, value) => __set_QueryRegistryEntry_Key((global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Key",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry).GetProperty("Key", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            array[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, jsonPropertyInfoValues);
            array[0].IsGetNullable = false;
            array[0].IsSetNullable = false;
            JsonPropertyInfoValues<string> jsonPropertyInfoValues2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)obj).DisplayName,
                Setter = static (obj, value) => __set_QueryRegistryEntry_DisplayName((global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DisplayName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry).GetProperty("DisplayName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            array[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, jsonPropertyInfoValues2);
            array[1].IsGetNullable = false;
            array[1].IsSetNullable = false;
            JsonPropertyInfoValues<string> jsonPropertyInfoValues3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)obj).Description,
                Setter = static (obj, value) => __set_QueryRegistryEntry_Description((global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            array[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, jsonPropertyInfoValues3);
            JsonPropertyInfoValues<bool> jsonPropertyInfoValues4 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)obj).IsAuthored,
                Setter = static (obj, value) => __set_QueryRegistryEntry_IsAuthored((global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsAuthored",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry).GetProperty("IsAuthored", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            array[3] = JsonMetadataServices.CreatePropertyInfo<bool>(options, jsonPropertyInfoValues4);
            JsonPropertyInfoValues<int> jsonPropertyInfoValues5 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)obj).SetCount,
                Setter = static (obj, value) => __set_QueryRegistryEntry_SetCount((global::Galtaro.Data.Dto.Querying.QueryRegistryEntry)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SetCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry).GetProperty("SetCount", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            array[4] = JsonMetadataServices.CreatePropertyInfo<int>(options, jsonPropertyInfoValues5);
            return array;
        }

        private void QueryRegistryEntrySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Querying.QueryRegistryEntry? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_key, value.Key);
            writer.WriteString(PropName_displayName, value.DisplayName);
            writer.WriteString(PropName_description, value.Description);
            writer.WriteBoolean(PropName_isAuthored, value.IsAuthored);
            writer.WriteNumber(PropName_setCount, value.SetCount);
            writer.WriteEndObject();
        }

        public JsonTypeInfo<QueryRelationSuggestion> QueryRelationSuggestion
        {
            get => _QueryRelationSuggestion ?? (_QueryRelationSuggestion = (JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryRelationSuggestion>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Querying.QueryRelationSuggestion)));
        }
    }
}
