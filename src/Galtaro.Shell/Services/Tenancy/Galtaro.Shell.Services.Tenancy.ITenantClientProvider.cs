namespace Galtaro.Shell.Services.Tenancy
{
    /// <summary>
    /// Resolves a linked tenant's keyed IGaltaroClient for a caller-held tenant key.
    /// </summary>
    public  partial interface ITenantClientProvider
    {
        /// <summary>True when <paramref name="tenantKey"/> is the signed-in active tenant.</summary>
        public  bool IsActive(string tenantKey);
    
        /// <summary>The keyed client, or null for an unknown or non-active key.</summary>
        public  global::System.Threading.Tasks.Task<global::Galtaro.Api.Client.Infrastructure.IGaltaroClient> GetAsync(string tenantKey);
    }
}
