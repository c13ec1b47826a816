/*
 * Registers both tenant-admin view models as transient, so the container creates a new instance on
 * every resolution, and returns the collection so calls can be chained.
 */
using TenantAdmin.Presentation.TenantInfo;
using TenantAdmin.Presentation.Users;
using Microsoft.Extensions.DependencyInjection;

namespace TenantAdmin.Extensions;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddGaltaroTenantAdminViewModels(this IServiceCollection services)
    {
        services.AddTransient<TenantInfoViewModel>();
        services.AddTransient<TenantAdminUsersViewModel>();
        return services;
    }
}
