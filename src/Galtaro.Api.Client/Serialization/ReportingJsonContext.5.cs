/*
 * Declares the System.Text.Json source-generated serializer context for the reporting and query
 * DTOs that the API client sends and receives. Each JsonSerializable attribute registers a root
 * type. At build time the source generator fills in the rest of this partial class with metadata
 * and a JsonTypeInfo property for each registered type. Callers pass this context, or one of those
 * properties, to JsonSerializer, so these types need no reflection at runtime. Every registered
 * type shares the single set of options declared on the class.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;

namespace Galtaro.Api.Client.Serialization;

// Default mode asks the generator for both metadata and fast-path serialization code where it can
// produce them. CamelCase maps a property such as ReportName to reportName when writing and
// reading. It does not rename dictionary keys, so keys in Dictionary<string, bool> are written as
// stored. WriteIndented false yields compact single-line JSON. List forms are registered
// separately because a type used as the root of a call needs its own entry. Types reached only as
// properties of a registered type get metadata through that type. A new root DTO needs an
// attribute here, or this context has no metadata for it.
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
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
[JsonSerializable(typeof(CreateReportRequest))]
[JsonSerializable(typeof(EmailRecipientDto))]
[JsonSerializable(typeof(List<EmailRecipientDto>))]
[JsonSerializable(typeof(ReportPrintPages))]
[JsonSerializable(typeof(ReportEmailDraft))]
[JsonSerializable(typeof(ReportEmailSendRequest))]
[JsonSerializable(typeof(ReportEmailResult))]
[JsonSerializable(typeof(ReportEmailReconnectDto))]
[JsonSerializable(typeof(EmailSignatureDto))]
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
[JsonSerializable(typeof(ReportParameterDef))]
[JsonSerializable(typeof(List<ReportParameterDef>))]
[JsonSerializable(typeof(QueryParameter))]
[JsonSerializable(typeof(List<QueryParameter>))]
[JsonSerializable(typeof(FilterGroup))]
[JsonSerializable(typeof(FilterRule))]
[JsonSerializable(typeof(FilterCondition))]
[JsonSerializable(typeof(FilterOperator))]
[JsonSerializable(typeof(FieldDataType))]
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
public partial class ReportingJsonContext : JsonSerializerContext
{
}
