/*
 * Declares two helpers: initials from a display name, and a XAML brush for a tenant key.
 */
namespace Galtaro.Shell.Services.Tenancy
{
    public  partial interface ITenantAvatarService
    {
        public  string GetInitials(string displayName);
    
        public  global::Microsoft.UI.Xaml.Media.Brush GetIdentityBrush(string tenantKey);
    }
}
