/*
 * Adds one "Tenant Admin" entry, keyed "entity.tenantadmin" and nested under "nav.entity", to the
 * control registry, then returns the same registry so calls can be chained.
 */
using TenantAdmin.Presentation.TenantInfo;
using Galtaro.Shell.Models;

namespace TenantAdmin.Extensions;

public static class ControlRegistryExtensions
{
    public static IControlRegistry AddTenantAdminControls(this IControlRegistry registry)
    {
        // The factory ignores its argument and builds a new TenantInfoControl on each call.
        registry.Register(ControlDefinition.FromSymbol(
            "entity.tenantadmin",
            "Tenant Admin",
            Microsoft.UI.Xaml.Controls.Symbol.Admin,
            _ => new TenantInfoControl(),
            parentKey: "nav.entity"
        ));

        return registry;
    }
}
