using System.Text.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using RestSharp;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Login;
using Galtaro.Shell.Models;
using Galtaro.Shell.Presentation;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Services.Authentication;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Device;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Jobs;
using Galtaro.Shell.Services.LocalStorage;
using Galtaro.Shell.Services.Location;
using Galtaro.Shell.Services.Messaging;
using Galtaro.Shell.Services.Navigation;
using Galtaro.Shell.Services.Permissions;
using Galtaro.Shell.Services.Roles;
using Galtaro.Shell.Services.Scheduler;
using Galtaro.Shell.Services.Support;
using Galtaro.Shell.Services.Theming;

namespace Galtaro.Shell.Extensions;

/// <summary>
/// The registrations the shell's core needs: the server client, the session and its gates, the services
/// the login and main pages use, and their view models.
/// </summary>
public static class ShellCoreServiceCollectionExtensions
{
    /// <summary>
    /// <paramref name="controls"/> is the screen map (a ControlRegistry filled by AddShellControls and
    /// the feature modules' registrations). The REST client's base is the configuration's "ApiLocation" + "/api/".
    /// Registrations that AddGaltaroShellViewModels also makes are added only when absent.
    /// </summary>
    public static IServiceCollection AddGaltaroShellCore(this IServiceCollection services, IConfiguration configuration, IControlRegistry controls)
    {
        // The server
        services.AddSingleton(new RestClient(new RestClientOptions(configuration["ApiLocation"]!.TrimEnd('/') + "/api/")));
        services.AddSingleton(new JsonSerializerOptions(JsonSerializerDefaults.Web));
        services.AddSingleton<IGaltaroClient, GaltaroClient>();

        // Sign-in and the session's gates (filled from the JWT)
        services.AddSingleton<IAuthSettingService, AuthSettingService>();
        services.AddSingleton<IGaltaroAuthenticationService, GaltaroAuthenticationService>();
        services.AddSessionScoped<ICapabilityService, CapabilityService>();
        services.AddSessionScoped<IPermissionService, PermissionService>();
        services.AddSessionScoped<IRoleService, RoleService>();

        // The menu: screen map, gates per screen, and the candidates the gates let through
        services.AddSingleton(controls);
        services.AddSingleton<INavigationGateRegistry>(_ => CreateGateRegistry());
        services.AddSingleton<INavigationCandidateResolver, NavigationCandidateResolver>();

        // Session data and the hub
        services.AddSessionScoped<ICurrentEntityService, CurrentEntityService>();
        services.AddSingleton<IAppInstanceContext, AppInstanceContext>();
        services.AddSingleton<IHubService, HubService>();
        services.AddSessionScoped<IMessagingService, MessagingService>();
        services.AddSessionScoped<ISupportService, SupportService>();
        services.AddSessionScoped<IJobProgressService, JobProgressService>();
        services.AddSingleton<ICacheStorageService, CacheStorageService>();
        services.AddGaltaroCaching();

        // Preferences, theme, updates
        services.AddSingleton<IUiPreferenceService, UiPreferenceService>();
        services.AddSingleton<IUiAppThemeService, UiAppThemeService>();
        services.AddSingleton<IUiTextSizeService, UiTextSizeService>();
        services.AddSingleton<IUpdateService, UpdateService>();
        services.AddSingleton<IWhatsNewService, WhatsNewService>();
        services.AddSingleton<IUpdateCoordinator, UpdateCoordinator>();

        // What the main page uses
        services.AddSingleton<ICopyToLocalService, CopyToLocalService>();
        services.AddSingleton<ISandboxProgressService, SandboxProgressService>();
        services.AddSessionScoped<ICurrentUserAvatarService, CurrentUserAvatarService>();
        services.TryAddSingleton<IDeviceService, DeviceService>();
        services.TryAddSingleton<IBackgroundCaptureSession, NullBackgroundCaptureSession>();
        services.TryAddSingleton<ISchedulerMapService, SchedulerMapService>();
        if (!services.Any(d => d.ServiceType == typeof(ILocationBroadcastService)))
            services.AddSessionScoped<ILocationBroadcastService, LocationBroadcastService>();

        // View models of the login and main pages
        services.TryAddTransient<LoginViewModel>();
        services.TryAddTransient<MainViewModel>();
        services.TryAddTransient<FindFlyoutViewModel>();
        // MainPage's Add Entity overlay (Editors/EntityIntakeControl) and its address editor
        services.TryAddTransient<Galtaro.Shell.Presentation.Editors.EntityIntakeViewModel>();
        services.TryAddTransient<Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressEditorViewModel>();
        services.TryAddSingleton<Galtaro.Shell.Services.IGooglePlacesService, Galtaro.Shell.Services.GeographyPlacesService>();
        // Maintenance > Google Maps and GoogleUsageLine: this month's Google usage figures
        services.TryAddSingleton<Galtaro.Shell.Services.Geography.IGoogleUsageService, Galtaro.Shell.Services.Geography.GoogleUsageService>();
        return services;
    }

    /// <summary>Every feature's gates (Galtaro.Data.Dto's Navigation/*Gates) in one registry.</summary>
    private static NavigationGateRegistry CreateGateRegistry()
    {
        var gates = new NavigationGateRegistry();
        CoreGates.Register(gates);
        AdministrationGates.Register(gates);
        AiGates.Register(gates);
        PetContainmentGates.Register(gates);
        QuickBooksGates.Register(gates);
        SandboxGates.Register(gates);
        TenantAdminGates.Register(gates);
        return gates;
    }
}
