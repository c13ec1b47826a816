using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated serialization context for the reporting / querying DTOs
/// (<c>Galtaro.Data.Dto.Reporting</c> / <c>Galtaro.Data.Dto.Querying</c>).
/// </summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]

// ---------- Reporting list / catalog DTOs ----------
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

// ---------- Pivot layout DTOs ----------
[JsonSerializable(typeof(PivotLayout))]
[JsonSerializable(typeof(SavedPivotLayout))]
[JsonSerializable(typeof(List<SavedPivotLayout>))]
[JsonSerializable(typeof(SavedPivotLayoutList))]
[JsonSerializable(typeof(SavePivotLayoutRequest))]
[JsonSerializable(typeof(UpdatePivotLayoutRequest))]

// ---------- Legacy report DTOs ----------
[JsonSerializable(typeof(LegacyReportSummary))]
[JsonSerializable(typeof(List<LegacyReportSummary>))]
[JsonSerializable(typeof(LegacyReportGroupDto))]
[JsonSerializable(typeof(List<LegacyReportGroupDto>))]
[JsonSerializable(typeof(LegacyCompanyGateProposal))]
[JsonSerializable(typeof(List<LegacyCompanyGateProposal>))]
[JsonSerializable(typeof(LegacyOnboardPreview))]

// ---------- Report request body DTOs ----------
[JsonSerializable(typeof(LegacyOnboardRequest))]
[JsonSerializable(typeof(LegacyGeneratedQuery))]
[JsonSerializable(typeof(LegacyCreateQueryRequest))]
[JsonSerializable(typeof(LegacyOnboardResult))]
[JsonSerializable(typeof(CreateReportRequest))]

// ---------- Email / print DTOs ----------
[JsonSerializable(typeof(EmailRecipientDto))]
[JsonSerializable(typeof(List<EmailRecipientDto>))]
[JsonSerializable(typeof(ReportPrintPages))]
[JsonSerializable(typeof(ReportEmailDraft))]
[JsonSerializable(typeof(ReportEmailSendRequest))]
[JsonSerializable(typeof(ReportEmailResult))]
[JsonSerializable(typeof(ReportEmailReconnectDto))]
[JsonSerializable(typeof(EmailSignatureDto))]

// ---------- Report parameters / gates ----------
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

// ---------- FilterRule / FilterGroup / FilterOperator / FilterCondition ----------
[JsonSerializable(typeof(FilterGroup))]
[JsonSerializable(typeof(FilterRule))]
[JsonSerializable(typeof(FilterCondition))]
[JsonSerializable(typeof(FilterOperator))]
[JsonSerializable(typeof(FieldDataType))]

// ---------- Query / QueryField / Query definition DTOs ----------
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

// ---------- Registry / Model / impact DTOs ----------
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
