/*
 * Registers a session-scoped service so that one singleton implementation instance answers
 * requests for the implementation, the service type and ISessionScoped.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.DependencyInjection;

namespace Galtaro.Shell.Services.Session;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddSessionScoped<TService, [DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicConstructors)] TImplementation>(
        this IServiceCollection services)
        where TService : class
        where TImplementation : class, TService, ISessionScoped
    {
        services.AddSingleton<TImplementation>();
        // Resolving through the implementation registration, instead of registering
        // TImplementation again, makes all three lookups share the same instance.
        services.AddSingleton<TService>(sp => sp.GetRequiredService<TImplementation>());
        services.AddSingleton<ISessionScoped>(sp => sp.GetRequiredService<TImplementation>());
        return services;
    }
}
