// Stands in for the unserved Uno.Extensions.Storage.WinUI package (assembly Uno.Extensions.Storage.UI):
// the UseStorage entry point that the served Uno.Extensions.Hosting.WinUI calls while it builds the host.
// Nothing in this project uses the storage services, so none are registered; the caller's own
// configuration is still applied.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Uno.Extensions;

public static class HostBuilderExtensions
{
    public static IHostBuilder UseStorage(
        this IHostBuilder hostBuilder,
        Action<HostBuilderContext, IServiceCollection>? configure = default)
    {
        return configure is null ? hostBuilder : hostBuilder.ConfigureServices(configure);
    }
}
