#nullable enable

using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// AOT-safe System.Text.Json metadata for the reporting contract
/// (<c>List&lt;ReportCatalogItem&gt;</c> et al. are its DTO payloads).
/// The generator sees only these DTO types.</summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
[JsonSerializable(typeof(ReportCatalogItem))]
[JsonSerializable(typeof(List<ReportCatalogItem>))]
[JsonSerializable(typeof(ReportHomeDto))]
[JsonSerializable(typeof(ReportDesignerGalleryDto))]
// ReportDesignerGalleryDto.Categories — closed category vocabulary the
// designer Template gallery groups templates under.
[JsonSerializable(typeof(ReportCategoryDto))]
[JsonSerializable(typeof(List<ReportCategoryDto>))]
// ReportHomeDto.RecentRuns — the Home's recent runs list.
[JsonSerializable(typeof(ReportRecentRunDto))]
[JsonSerializable(typeof(List<ReportRecentRunDto>))]
[JsonSerializable(typeof(Dictionary<string, List<string>>))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(Dictionary<string, bool>))]
// ReportCatalogItem.Sheet — Reports app-layer metadata: the Report Sheet's
// authoring snapshot.
[JsonSerializable(typeof(ReportMetadata))]
[JsonSerializable(typeof(List<ReportMetadata>))]
// ReportMetadata.RenderEngine — the Sheet's optional client-engine override.
[JsonSerializable(typeof(ReportRenderEngine))]
[JsonSerializable(typeof(QueryFieldLink))]
[JsonSerializable(typeof(PivotLayout))]
[JsonSerializable(typeof(SavedPivotLayout))]
[JsonSerializable(typeof(List<SavedPivotLayout>))]
[JsonSerializable(typeof(SavedPivotLayoutList))]
[JsonSerializable(typeof(SavePivotLayoutRequest))]
[JsonSerializable(typeof(UpdatePivotLayoutRequest))]
// ScanLegacyReports (Legacy Reports Onboarding): the legacy-report scan
// + company-gate diagnostic.
[JsonSerializable(typeof(LegacyReportSummary))]
[JsonSerializable(typeof(List<LegacyReportSummary>))]
[JsonSerializable(typeof(LegacyReportGroupDto))]
[JsonSerializable(typeof(List<LegacyReportGroupDto>))]
[JsonSerializable(typeof(LegacyCompanyGateProposal))]
[JsonSerializable(typeof(List<LegacyCompanyGateProposal>))]
// OnboardLegacyReports — dry-run preview + apply.
[JsonSerializable(typeof(LegacyOnboardPreview))]
[JsonSerializable(typeof(LegacyOnboardRequest))]
// OnboardLegacyReports apply path: the catalog-query insert
// and the apply result.
[JsonSerializable(typeof(LegacyGeneratedQuery))]
[JsonSerializable(typeof(LegacyCreateQueryRequest))]
[JsonSerializable(typeof(LegacyOnboardResult))]
// Author save: the metadata save body.
[JsonSerializable(typeof(CreateReportRequest))]
// Report email compose/send: the recipients, the draft / send bodies, the send
// outcome, and the consent reconnect.
[JsonSerializable(typeof(EmailRecipientDto))]
[JsonSerializable(typeof(List<EmailRecipientDto>))]
// Server-painted print-composer pages.
[JsonSerializable(typeof(ReportPrintPages))]
[JsonSerializable(typeof(ReportEmailDraft))]
[JsonSerializable(typeof(ReportEmailSendRequest))]
[JsonSerializable(typeof(ReportEmailResult))]
[JsonSerializable(typeof(ReportEmailReconnectDto))]
[JsonSerializable(typeof(EmailSignatureDto))]
[JsonSerializable(typeof(ReportParameterPrompt))]
[JsonSerializable(typeof(List<ReportParameterPrompt>))]
// Gate-management DTOs.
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
// The typed filter tree + cascade condition.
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
// Query parameter bindings.
[JsonSerializable(typeof(QueryParameterBinding))]
[JsonSerializable(typeof(List<QueryParameterBinding>))]
[JsonSerializable(typeof(ParameterOptionBinding))]
[JsonSerializable(typeof(List<ParameterOptionBinding>))]
// Query sort definitions.
[JsonSerializable(typeof(QueryDefinitionSort))]
[JsonSerializable(typeof(List<QueryDefinitionSort>))]
public partial class ReportingJsonContext : JsonSerializerContext
{
}
