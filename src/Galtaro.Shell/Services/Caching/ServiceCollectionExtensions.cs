/*
 * Registers caching: one singleton ICacheLookup shared by all callers, and ICacheService added
 * through AddSessionScoped.
 */
using Microsoft.Extensions.DependencyInjection;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Caching;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddGaltaroCaching(this IServiceCollection services)
    {
        services.AddSingleton<ICacheLookup, CacheLookup>();
        services.AddSessionScoped<ICacheService, CacheService>();
        return services;
    }
}
