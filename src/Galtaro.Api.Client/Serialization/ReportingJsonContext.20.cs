/*
 * Builds compile-time System.Text.Json metadata for the reporting and query data types that the
 * API client sends and receives, so they can be serialized without runtime reflection. The class
 * body is empty because the source generator fills in the other half of this partial class, driven
 * by each JsonSerializable attribute. Callers get a typed JsonTypeInfo from the generated Default
 * instance, such as Default.ReportCatalogItem, or Default.ListReportCatalogItem for the list form,
 * and pass it to JsonSerializer. Every type served this way shares the one set of options set on
 * the class. A type with no metadata here, either listed or reachable through a listed type's
 * properties, cannot be handled through this context.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;

namespace Galtaro.Api.Client.Serialization;

// The options here apply to every listed type. A CLR property named ReportId is written and read
// as "reportId" unless the type's own attributes override that name. Output is compact, with no
// line breaks or indentation. Each generic form, such as List<ReportCatalogItem> or
// Dictionary<string, bool>, needs its own entry to get a top-level property on Default, because
// the element type's entry alone does not create one for the collection. Adding a new data type to
// the client means adding it here, and adding its List<T> form if lists of it are sent or received
// at the top level.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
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
[JsonSerializable(typeof(QueryRelationSuggestion))]
[JsonSerializable(typeof(DataQueryResultShape))]
[JsonSerializable(typeof(ModelEntityInfo))]
[JsonSerializable(typeof(List<ModelEntityInfo>))]
[JsonSerializable(typeof(ModelFieldInfo))]
[JsonSerializable(typeof(List<ModelFieldInfo>))]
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
