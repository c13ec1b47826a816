namespace Galtaro.Api.Client.Serialization;

using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;

/// <summary>
/// Source-generated JSON context for the reporting and querying DTOs.
/// Required for HttpClient calls under PublishAot — the bare
/// <c>PostAsJsonAsync</c> / <c>ReadFromJsonAsync</c> paths use
/// reflection-based serializers that the trimmer can't predict and
/// that throw <c>NotSupportedException</c> at runtime.
/// Passing the generated <see cref="System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver"/> bypasses
/// that path entirely.
///
/// Every type sent or received by an Api.Client call has to be
/// enumerated here.
/// </summary>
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
public partial class ReportingJsonContext : JsonSerializerContext;
