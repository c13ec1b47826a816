/*
 * Typed clients for two server areas: query definitions and reports. Each method makes one call to
 * an inherited GET, PUT, POST or DELETE helper with a relative path, and returns the response as
 * the stated type. Optional filters are passed in one of two ways: as anonymous objects handed to
 * the helper, or as query strings built here, where report codes and prompted parameter values are
 * escaped first. The methods share no state beyond the client passed in, so they can be called in
 * any order.
 */
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Api.Client.Infrastructure;
using System.Net.Http.Json;

namespace Galtaro.Api.Client.Areas.Reporting;

/// <summary>
/// Reads the model's entities, fields and relations for building queries, and lists, saves, deletes
/// and checks the impact of stored query definitions, each addressed by a string key.
/// </summary>
public class QueryDefinitionsArea : GaltaroTenantAreaBase
{
    public QueryDefinitionsArea(IAuthenticatedWebClient client) : base(client, "query-definitions")
    {
    }

    public Task<List<ModelEntityInfo>> GetEntitiesAsync() =>
        GetAsync<List<ModelEntityInfo>>("model/entities");

    public Task<List<ModelFieldInfo>> GetFieldsAsync(string entity) =>
        GetAsync<List<ModelFieldInfo>>("model/entities/" + entity + "/fields");

    public Task<QueryRelationSuggestion?> GetRelationAsync(string parent, string child) =>
        GetAsync<QueryRelationSuggestion?>("model/relation", new { parent, child });

    public Task<List<QueryDefinition>> ListAsync() =>
        GetAsync<List<QueryDefinition>>("list");

    public Task<List<QueryRegistryEntry>> GetRegistryAsync() =>
        GetAsync<List<QueryRegistryEntry>>("registry");

    /// <summary>
    /// The inner call names a type argument, so it binds to the inherited generic GetAsync&lt;T&gt;
    /// and does not recurse into this overload; the key itself is the whole path.
    /// </summary>
    public Task<QueryDefinition?> GetAsync(string key) =>
        GetAsync<QueryDefinition?>(key);

    /// <summary>
    /// With confirmBreaking set, the flag is appended to the key path, so key "sales" is sent to
    /// "sales?confirmBreaking=true"; without it the path is the bare key. The definition is the
    /// body either way.
    /// </summary>
    public Task SaveAsync(QueryDefinition definition, bool confirmBreaking = false) =>
        PutAsync(confirmBreaking ? $"{definition.Key}?confirmBreaking=true" : definition.Key, definition);

    /// <summary>
    /// A null second argument cannot bind to this overload's bool parameter, so the call reaches
    /// the inherited two-argument DeleteAsync and sends no query unless confirmBreaking is set.
    /// </summary>
    public Task DeleteAsync(string key, bool confirmBreaking = false) =>
        DeleteAsync(key, confirmBreaking ? new { confirmBreaking = true } : null);

    public Task<List<QueryConsumer>?> GetConsumersAsync(string key) =>
        GetAsync<List<QueryConsumer>?>($"{key}/consumers");

    /// <summary>
    /// The whole definition is sent as the body, not just its key, so the impact is worked out from
    /// the definition as passed in.
    /// </summary>
    public Task<QueryImpact?> GetImpactAsync(QueryDefinition definition) =>
        PostAsync<QueryImpact?>($"{definition.Key}/impact", definition);
}

public class ReportingArea : GaltaroTenantAreaBase
{
    public ReportingArea(IAuthenticatedWebClient client) : base(client, "reports")
    {
    }

    public Task<List<ReportCatalogItem>?> GetCatalogAsync(int? companyId = null, string? search = null) =>
        GetAsync<List<ReportCatalogItem>?>("catalog", new { companyId, search });

    /// <summary>Everything the reporting home page displays, in one payload. Resolve the
    /// active company from the signed-in user and pass it in; null uses the caller's default.</summary>
    public Task<ReportHomeDto?> GetHomeAsync(int? companyId = null) =>
        GetAsync<ReportHomeDto?>("home", new { companyId });

    /// <summary>
    /// companyId &gt; 0 is false for null under lifted comparison, so a null, zero or negative id
    /// adds no query; code "AR 1" with 7 gives "AR%201/favorite?companyId=7".
    /// </summary>
    public Task AddFavoriteAsync(string reportCode, int? companyId = null) =>
        PutAsync($"{Uri.EscapeDataString(reportCode)}/favorite" + (companyId > 0 ? $"?companyId={companyId}" : string.Empty));

    public Task RemoveFavoriteAsync(string reportCode) =>
        DeleteAsync($"{Uri.EscapeDataString(reportCode)}/favorite");

    /// <summary>
    /// Builds its path the same way as AddFavoriteAsync but passes no body.
    /// </summary>
    public Task RecordRunAsync(string reportCode, int? companyId = null) =>
        PostAsync($"{Uri.EscapeDataString(reportCode)}/runs" + (companyId > 0 ? $"?companyId={companyId}" : string.Empty));

    public Task<ReportMetadata?> ResolveByKeyAsync(string key, int? companyId = null) =>
        GetAsync<ReportMetadata?>("resolve", new { key, companyId });

    public Task<ReportMetadata?> GetMetadataAsync(string reportCode, int? companyId = null) =>
        GetAsync<ReportMetadata?>($"{reportCode}/metadata", new { companyId });

    public Task<List<QueryParameter>?> GetParametersAsync(string reportCode, int? companyId = null) =>
        GetAsync<List<QueryParameter>?>($"{reportCode}/parameters", new { companyId });

    /// <summary>Default subject/body/recipients for emailing this report, rendered with
    /// the supplied prompted-parameter values (and the selected entity's own tokens).</summary>
    public Task<ReportEmailDraft?> GetEmailDraftAsync(
        string reportCode,
        IReadOnlyDictionary<string, string?> parameters,
        int? entityId = null)
    {
        // Keeps only pairs with a non-empty value and escapes both key and value, so
        // {"region":"North West","year":""} yields just "region=North%20West"; the non-null
        // assertion holds because null and empty values were filtered out.
        var query = parameters
            .Where(kv => !string.IsNullOrEmpty(kv.Value))
            .Select(kv => $"{Uri.EscapeDataString(kv.Key)}={Uri.EscapeDataString(kv.Value!)}")
            .ToList();
        // Null, zero and negative ids are left out. The id is added after the prompted parameters,
        // so a parameter also named entityId would be sent twice.
        if (entityId is int id && id > 0)
        {
            query.Add($"entityId={id}");
        }

        // The question mark is added only when at least one pair survived; otherwise the request
        // goes to the bare email-draft path.
        return GetAsync<ReportEmailDraft?>(
            $"{Uri.EscapeDataString(reportCode)}/email-draft" + (query.Count > 0 ? "?" + string.Join("&", query) : string.Empty));
    }

    /// <summary>The caller's own, personal email signature (not every user's).</summary>
    public Task<EmailSignatureDto?> GetEmailSignatureAsync() =>
        GetAsync<EmailSignatureDto?>("email-signature");

    /// <summary>
    /// Wraps the text in a signature DTO as the PUT body; a null text is sent as a null Text.
    /// </summary>
    public Task SaveEmailSignatureAsync(string? text) =>
        PutAsync("email-signature", new EmailSignatureDto { Text = text });

    /// <summary>Render the report and email it. Rendering happens server-side and can be
    /// slow, so this uses a longer timeout.</summary>
    public Task<ReportEmailResult?> EmailReportAsync(string reportCode, ReportEmailSendRequest request) =>
        PostAsync<ReportEmailResult?>(
            $"{Uri.EscapeDataString(reportCode)}/email",
            request,
            timeout: TimeSpan.FromMinutes(2));

    /// <summary>Render the report's pages as it prints, to be handed to the operator's
    /// local printer. dpi defaults to 300 for print-quality output.</summary>
    public Task<ReportPrintPages?> GetPrintPagesAsync(
        string reportCode,
        IReadOnlyDictionary<string, string?> parameters,
        int dpi = 300)
    {
        // Same filtering and escaping as in GetEmailDraftAsync.
        var query = parameters
            .Where(kv => !string.IsNullOrEmpty(kv.Value))
            .Select(kv => $"{Uri.EscapeDataString(kv.Key)}={Uri.EscapeDataString(kv.Value!)}")
            .ToList();
        // dpi is always added, so the list is never empty and the question mark below can be
        // written unconditionally; with no parameters and the default dpi the path ends
        // "print-pages?dpi=300".
        query.Add($"dpi={dpi}");

        return GetAsync<ReportPrintPages?>(
            $"{Uri.EscapeDataString(reportCode)}/print-pages?" + string.Join("&", query),
            timeout: TimeSpan.FromMinutes(2));
    }

    public Task<List<ReportMetadata>?> GetDesignerCatalogAsync() =>
        GetAsync<List<ReportMetadata>?>("designer/catalog");

    /// <summary>
    /// The create-report pickers' menus, supplied by the server.
    /// </summary>
    public Task<ReportDesignerGalleryDto?> GetDesignerGalleryAsync() =>
        GetAsync<ReportDesignerGalleryDto?>("designer/gallery");

    public Task<ReportMetadata?> GetDesignerReportAsync(string reportCode) =>
        GetAsync<ReportMetadata?>($"designer/{reportCode}");

    /// <summary>
    /// The data-source catalog for the Designer.
    /// </summary>
    public Task<List<DataQueryDescriptor>?> GetDesignerQueriesAsync() =>
        GetAsync<List<DataQueryDescriptor>?>("designer/queries");

    /// <summary>
    /// The report fields a query can supply — the Designer's field palette for that query.
    /// </summary>
    public Task<QueryFieldSchema?> GetDesignerQuerySchemaAsync(string queryKey) =>
        GetAsync<QueryFieldSchema?>($"designer/queries/{queryKey}/schema");

    public Task<ReportMetadata?> SaveDesignerMetadataAsync(string reportCode, ReportMetadata metadata) =>
        PutAsync<ReportMetadata?>($"designer/{reportCode}/metadata", metadata);

    /// <summary>Create a new report in the catalog.</summary>
    public Task<ReportMetadata?> CreateDesignerReportAsync(CreateReportRequest request) =>
        PostAsync<ReportMetadata?>("designer", request);

    public Task DeleteDesignerReportAsync(string reportCode) =>
        DeleteAsync($"designer/{reportCode}");

    /// <summary>A report's access rules — tenant, company and individual user gates.</summary>
    public Task<ReportGateSet?> GetDesignerGatesAsync(string reportCode) =>
        GetAsync<ReportGateSet?>($"designer/{reportCode}/gates");

    /// <summary>Replace a report's access rules wholesale.</summary>
    public Task<ReportGateSet?> SaveDesignerGatesAsync(string reportCode, ReportGateSet gates) =>
        PutAsync<ReportGateSet?>($"designer/{reportCode}/gates", gates);

    public Task<List<TenantGateOption>?> GetGateTenantsAsync() =>
        GetAsync<List<TenantGateOption>?>("designer/gates/tenants");

    public Task<List<CompanyGateOption>?> GetGateCompaniesAsync() =>
        GetAsync<List<CompanyGateOption>?>("designer/gates/companies");

    /// <summary>The user-to-report matrix's role columns: report code → role names granted to that report.</summary>
    public Task<Dictionary<string, List<string>>?> GetReportRoleMatrixAsync() =>
        GetAsync<Dictionary<string, List<string>>?>("roles");

    /// <summary>
    /// Sends the whole report-to-roles map in one PUT and returns the map the server responds with.
    /// </summary>
    public Task<Dictionary<string, List<string>>?> SaveReportRoleMatrixAsync(Dictionary<string, List<string>> rolesByReport) =>
        PutAsync<Dictionary<string, List<string>>?>("roles", rolesByReport);

    /// <summary>The reports available for subscription.</summary>
    public Task<List<ReportCatalogItem>?> GetAvailableSubscriptionsAsync() =>
        GetAsync<List<ReportCatalogItem>?>("subscriptions/available");

    /// <summary>
    /// The whole decisions map goes out in one PUT, and the response has the same shape.
    /// </summary>
    public Task<Dictionary<string, bool>?> SaveSubscriptionsAsync(Dictionary<string, bool> decisions) =>
        PutAsync<Dictionary<string, bool>?>("subscriptions", decisions);

    public Task<List<LegacyReportGroupDto>?> GetLegacyCatalogAsync() =>
        GetAsync<List<LegacyReportGroupDto>?>("legacy/catalog");

    public Task<LegacyOnboardPreview?> GetLegacyPreviewAsync(int legacyReportId) =>
        GetAsync<LegacyOnboardPreview?>($"legacy/{legacyReportId}/preview");

    /// <summary>
    /// The legacy report id goes in the path and the request in the body.
    /// </summary>
    public Task<LegacyOnboardResult?> OnboardLegacyReportAsync(int legacyReportId, LegacyOnboardRequest request) =>
        PostAsync<LegacyOnboardResult?>($"legacy/{legacyReportId}/onboard", request);
}
