/*
 * Keeps one static IServiceProvider that Initialize stores and the generic helpers resolve from;
 * any use before Initialize throws InvalidOperationException.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Galtaro.Shell.Services;

public static class ServiceLocator
{
    private static IServiceProvider? _serviceProvider;

    public static IServiceProvider ServiceProvider =>
        _serviceProvider ?? throw new InvalidOperationException(
            "ServiceLocator has not been initialized. Call Initialize() at app startup.");

    public static void Initialize(IServiceProvider serviceProvider)
    {
        ArgumentNullException.ThrowIfNull(serviceProvider);
        // A later call replaces the stored provider; nothing prevents re-initialization.
        _serviceProvider = serviceProvider;
    }

    public static T GetRequiredService<T>() where T : notnull
    {
        return ServiceProvider.GetRequiredService<T>();
    }

    public static T? GetService<T>() where T : class
    {
        // Returns null when T is not registered, where GetRequiredService throws instead.
        return ServiceProvider.GetService<T>();
    }
}
