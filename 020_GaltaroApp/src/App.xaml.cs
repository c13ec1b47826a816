using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Serilog;

namespace Galtaro.App;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();
    }

    public Window? MainWindow { get; private set; }

    public IHost? Host { get; private set; }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        Host = new HostBuilder()
            .ConfigureAppConfiguration(config => config.AddJsonStream(OpenSettings()))
            .ConfigureLogging(logging => logging.AddSerilog(dispose: true))
            .ConfigureServices((context, services) => { })
            .Build();

        MainWindow = new Window { Title = "Galtaro CRM" };
        var root = new AppRoot();
        root.SetServiceProvider(Host.Services);
        MainWindow.Content = root;
        MainWindow.Activate();
    }

    // The embedded appsettings.json (the launch helpers read the same resource).
    private static Stream OpenSettings() =>
        typeof(App).Assembly.GetManifestResourceStream("Galtaro.App.appsettings.json")
        ?? throw new InvalidOperationException("appsettings.json is not embedded.");
}
