/*
 * Declares tenant switching: the active and linked tenants, an IsSwitching flag, and async
 * commands to switch, load linked tenants, warm tokens, and get or cache per-tenant tokens.
 * SwitchToAsync returns a bool and takes an optional entity id and a token. ActiveTenantChanged,
 * SwitchProgressChanged and LinkedTenantsUpdated notify listeners.
 */
namespace Galtaro.Shell.Services.Tenancy
{
    public  partial interface ITenantSwitchService
    {
        public  global::Galtaro.Shell.Services.Tenancy.LinkedTenant ActiveTenant { get; }
    
        public  global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Services.Tenancy.LinkedTenant> LinkedTenants { get; }
    
        public  bool IsSwitching { get; }
    
        public  event global::System.EventHandler<global::Galtaro.Shell.Services.Tenancy.TenantSwitchedEventArgs> ActiveTenantChanged;
    
        public  event global::System.EventHandler<global::Galtaro.Shell.Services.Tenancy.TenantSwitchProgressEventArgs> SwitchProgressChanged;
    
        public  global::System.Threading.Tasks.ValueTask<bool> SwitchToAsync(string tenantKey, global::System.Nullable<int> openEntityId = null, global::System.Threading.CancellationToken ct = default);
    
        public  global::System.Threading.Tasks.ValueTask LoadLinkedTenantsAsync(global::System.Threading.CancellationToken ct = default);
    
        public  global::System.Threading.Tasks.ValueTask WarmLinkedTenantTokensAsync();
    
        public  event global::System.EventHandler LinkedTenantsUpdated;
    
        public  global::System.Threading.Tasks.ValueTask<global::Galtaro.Data.Dto.Security.TenantTokenResultDto> GetOrMintTenantTokenAsync(string tenantKey);
    
        /// <summary>
        /// Takes an AuthResultDto for one tenant key, while GetOrMintTenantTokenAsync returns a
        /// TenantTokenResultDto, so the two use different token types.
        /// </summary>
        public  void UpdateCachedTenantTokens(string tenantKey, global::Galtaro.Data.Dto.Security.AuthResultDto tokens);
    }
}
