/*
 * Declares a cross-tenant search. It returns a full result list and also calls back with a
 * TenantSearchStatus and that tenant's results. A cancellation token is required rather than
 * optional.
 */
namespace Galtaro.Shell.Services.Tenancy
{
    public  partial interface ICrossTenantSearchService
    {
        public  global::System.Threading.Tasks.Task<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Services.Tenancy.CrossTenantSearchResult>> SearchAsync(string term, global::Galtaro.Shell.Services.Tenancy.CrossTenantSearchConfig config, global::System.Action<global::Galtaro.Shell.Services.Tenancy.TenantSearchStatus, System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Services.Tenancy.CrossTenantSearchResult>> onTenantResults, global::System.Threading.CancellationToken ct);
    }
}
