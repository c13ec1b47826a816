/*
 * Builds the shell's real service container against a loopback server that records each path and
 * answers every request with one month's usage report. It signs the client in and then asks the
 * usage service for fresh data twice in a row. The test waits on Changed, then checks that only
 * one GET was made and that the parsed count came through.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Geography;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Galtaro.Tests.Maintenance;

// Maintenance > Google Maps: the screen's usage lines come from the IGoogleUsageService that the shell's
// registrations (AddGaltaroShellCore) give it; a refresh fetches geography/usage once and hands the
// report on through Changed.
public class GoogleUsageJobTests
{
    [Fact]
    public async Task The_shells_usage_service_fetches_the_months_report_once_and_raises_Changed()
    {
        var calls = new List<string>();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            calls.Add($"{request.HttpMethod} {request.Url!.AbsolutePath.Trim('/')}");
            return (200, """{"monthName":"December","monthElapsedPercent":41,"items":[{"name":"Routes API","feature":"routes","unoCount":3,"freeAllowance":10000,"percent":0.03}],"features":[]}""");
        });
        var config = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["ApiLocation"] = server.BaseUrl })
            .Build();
        var services = new ServiceCollection().AddLogging();
        services.AddGaltaroShellCore(config, new ControlRegistry().AddShellControls());
        using var sp = services.BuildServiceProvider();
        // Initializes the client with a session so that the service's fetch can run.
        await sp.GetRequiredService<IGaltaroClient>().InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        var usage = sp.GetRequiredService<IGoogleUsageService>();
        var changed = new TaskCompletionSource();
        // TrySetResult lets Changed fire more than once without throwing.
        usage.Changed += (_, _) => changed.TrySetResult();

        usage.EnsureFresh();
        usage.RequestRefresh();   // joins the fetch already waiting
        // The ten-second timeout makes a fetch that never completes fail the test instead of
        // hanging it.
        await changed.Task.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal(["GET api/geography/usage"], calls);
        Assert.Equal(3, usage.Current!.Items.Single().UnoCount);
    }
}
