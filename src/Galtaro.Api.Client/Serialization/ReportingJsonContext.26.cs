using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Registers the Reporting DTOs with System.Text.Json source generation.
/// </summary>
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]

#region Query Types Explicit Generation

// --- Reporting catalog / home ------------------------------------------------
[JsonSerializable(typeof(ReportCatalogItem))]
[JsonSerializable(typeof(List<ReportCatalogItem>))]                 // GetReportCatalog
[JsonSerializable(typeof(ReportHomeDto))]                           // GetReportHome
[JsonSerializable(typeof(ReportDesignerGalleryDto))]                // GetReportDesignerGallery
[JsonSerializable(typeof(ReportCategoryDto))]                       // category browse filter row
[JsonSerializable(typeof(List<ReportCategoryDto>))]                 // category browse filter row
[JsonSerializable(typeof(ReportRecentRunDto))]                      // Home command palette "Recent" row
[JsonSerializable(typeof(List<ReportRecentRunDto>))]                // Home "Recent reports" + palette
[JsonSerializable(typeof(Dictionary<string, List<string>>))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(Dictionary<string, bool>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Reporting.ReportMetadata))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Reporting.ReportMetadata>))] // GetManagedReports
[JsonSerializable(typeof(ReportRenderEngine))]                      // ReportMetadata.Engine enum

// --- Pivot layouts -----------------------------------------------------------
[JsonSerializable(typeof(QueryFieldLink))]
[JsonSerializable(typeof(PivotLayout))]
[JsonSerializable(typeof(SavedPivotLayout))]
[JsonSerializable(typeof(List<SavedPivotLayout>))]                  // ListLayouts body
[JsonSerializable(typeof(SavedPivotLayoutList))]                    // ListLayouts (canonical envelope)
[JsonSerializable(typeof(SavePivotLayoutRequest))]                  // named save
[JsonSerializable(typeof(UpdatePivotLayoutRequest))]                // rename / canvas-payload edit

// --- Legacy Report Builder onboarding ----------------------------------------
[JsonSerializable(typeof(LegacyReportSummary))]                     // browse row
[JsonSerializable(typeof(List<LegacyReportSummary>))]               // ListLegacyReports body
[JsonSerializable(typeof(LegacyReportGroupDto))]                    // browse group
[JsonSerializable(typeof(List<LegacyReportGroupDto>))]              // browse groups
[JsonSerializable(typeof(LegacyCompanyGateProposal))]               // tenant×company proposal
[JsonSerializable(typeof(List<LegacyCompanyGateProposal>))]         // proposed companies
[JsonSerializable(typeof(LegacyOnboardPreview))]                    // preview: generator-derived only (NOT CreateReportRequest)
[JsonSerializable(typeof(LegacyOnboardRequest))]                    // generator input
[JsonSerializable(typeof(LegacyGeneratedQuery))]                    // generator-written unbound Query
[JsonSerializable(typeof(LegacyCreateQueryRequest))]                // generator → manage query create
[JsonSerializable(typeof(LegacyOnboardResult))]                     // registry execute output

// --- Create / gates / email --------------------------------------------------
[JsonSerializable(typeof(CreateReportRequest))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Reporting.EmailRecipientDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Reporting.EmailRecipientDto>))]
[JsonSerializable(typeof(ReportPrintPages))]
[JsonSerializable(typeof(ReportEmailDraft))]
[JsonSerializable(typeof(ReportEmailSendRequest))]
[JsonSerializable(typeof(ReportEmailResult))]
[JsonSerializable(typeof(ReportEmailReconnectDto))]
[JsonSerializable(typeof(EmailSignatureDto))]                       // Settings "Signature" editor model
[JsonSerializable(typeof(ReportParameterPrompt))]                   // ReportMetadata.Parameters
[JsonSerializable(typeof(List<ReportParameterPrompt>))]
[JsonSerializable(typeof(ReportGateSet))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Reporting.CapabilityGate))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Reporting.TenantGate))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Reporting.CompanyGate))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Reporting.CapabilityGate>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Reporting.TenantGate>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Reporting.CompanyGate>))]
[JsonSerializable(typeof(TenantGateOption))]                        // ReportMetadata.AvailableTenants element
[JsonSerializable(typeof(List<TenantGateOption>))]
[JsonSerializable(typeof(CompanyGateOption))]                       // ReportMetadata.AvailableCompanies element
[JsonSerializable(typeof(List<CompanyGateOption>))]
[JsonSerializable(typeof(ReportParameterDef))]                      // CreateReportRequest.Parameters
[JsonSerializable(typeof(List<ReportParameterDef>))]
[JsonSerializable(typeof(QueryParameter))]                          // CreateReportRequest.SourceParameters
[JsonSerializable(typeof(List<QueryParameter>))]

// --- Unified Data Queries catalog --------------------------------------------
[JsonSerializable(typeof(FilterGroup))]                             // nested combinator
[JsonSerializable(typeof(FilterRule))]                              // leaf rule
[JsonSerializable(typeof(FilterCondition))]                         // nested union
[JsonSerializable(typeof(FilterOperator))]                          // operator enum
[JsonSerializable(typeof(FieldDataType))]                           // data-type enum
[JsonSerializable(typeof(DataQueryDescriptor))]                     // descriptor shape
[JsonSerializable(typeof(List<DataQueryDescriptor>))]               // GetDataQueries
[JsonSerializable(typeof(QueryFieldSchema))]                        // query-definition authoring
[JsonSerializable(typeof(QueryField))]
[JsonSerializable(typeof(List<QueryField>))]
[JsonSerializable(typeof(QueryDefinition))]
[JsonSerializable(typeof(List<QueryDefinition>))]
[JsonSerializable(typeof(QueryDefinitionSet))]
[JsonSerializable(typeof(List<QueryDefinitionSet>))]
[JsonSerializable(typeof(QueryDefinitionField))]
[JsonSerializable(typeof(List<QueryDefinitionField>))]
[JsonSerializable(typeof(DataQueryResultShape))]                    // result-shape intent
[JsonSerializable(typeof(ModelEntityInfo))]                         // GetModelEntities
[JsonSerializable(typeof(List<ModelEntityInfo>))]
[JsonSerializable(typeof(ModelFieldInfo))]
[JsonSerializable(typeof(List<ModelFieldInfo>))]
[JsonSerializable(typeof(QueryRelationSuggestion))]
[JsonSerializable(typeof(QueryRegistryEntry))]                      // manage Queries admin
[JsonSerializable(typeof(List<QueryRegistryEntry>))]
[JsonSerializable(typeof(QueryConsumer))]
[JsonSerializable(typeof(List<QueryConsumer>))]
[JsonSerializable(typeof(QueryConsumerImpact))]
[JsonSerializable(typeof(QueryImpact))]                             // impact-of-change preview/delete

[JsonSerializable(typeof(Galtaro.Data.Dto.Querying.QueryParameterBinding))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Querying.QueryParameterBinding>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Querying.ParameterOptionBinding))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Querying.ParameterOptionBinding>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Querying.QueryDefinitionSort))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Querying.QueryDefinitionSort>))]
#endregion
public partial class ReportingJsonContext : JsonSerializerContext;
