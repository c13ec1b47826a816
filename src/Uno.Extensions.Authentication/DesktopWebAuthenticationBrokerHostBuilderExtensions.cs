using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Uno.Extensions;
using Uno.Extensions.Hosting;

namespace Uno.Extensions.Authentication;

/// <summary>
/// Registers the desktop loopback <c>WebAuthenticationBroker</c> provider.
/// </summary>
internal static class DesktopWebAuthenticationBrokerHostBuilderExtensions
{
	/// <summary>
	/// Wires the desktop loopback broker into the host.
	/// </summary>
	/// <remarks>
	/// The registration runs as soon as this method is called. The host only logs
	/// the outcome when its services are initialized.
	/// </remarks>
	internal static IHostBuilder RegisterDesktopWebAuthenticationBroker(this IHostBuilder hostBuilder)
	{
		// Register runs here, outside the ConfigureServices callback, so it happens even if the
		// host is never built; the callback only carries the captured result into the container.
		var registration = DesktopWebAuthenticationBrokerProvider.Register();

		return hostBuilder.ConfigureServices((ctx, services) =>
		{
			// Guards against a second call on the same host adding a second announcer, which would
			// log the outcome twice.
			if (ctx.IsRegistered(nameof(RegisterDesktopWebAuthenticationBroker)))
			{
				return;
			}

			services.AddSingleton<IServiceInitialize>(sp => new RegistrationAnnouncer(
				registration,
				sp.GetRequiredService<ILogger<DesktopWebAuthenticationBrokerProvider>>()));
		});
	}

	private sealed record RegistrationAnnouncer(DesktopWebAuthenticationBrokerRegistration Registration, ILogger Logger) : IServiceInitialize
	{
		public void Initialize()
		{
			// Any other registration value falls through without logging.
			switch (Registration)
			{
				case DesktopWebAuthenticationBrokerRegistration.Registered:
					// The level check skips building the log entry when that level is disabled.
					if (Logger.IsEnabled(LogLevel.Debug))
					{
						Logger.LogDebug("The desktop loopback WebAuthenticationBroker is registered for the sign-in flows of this process");
					}
					break;
				case DesktopWebAuthenticationBrokerRegistration.OtherProviderRegistered:
					if (Logger.IsEnabled(LogLevel.Information))
					{
						Logger.LogInformation("An IWebAuthenticationBrokerProvider was registered before AddWeb/AddOidc ran; the desktop loopback broker is not used");
					}
					break;
			}
		}
	}
}
