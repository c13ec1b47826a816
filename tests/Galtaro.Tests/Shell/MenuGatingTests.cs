/*
 * Builds the shell's real service container, signs in twice with hand-built JWTs, and checks which
 * main-menu keys NavigationCandidateResolver offers after each sign-in. Each SignIn pushes the
 * token's capabilities, permissions and admin flag into the capability and permission services
 * from the same provider. The second sign-in therefore replaces the first rather than adding to
 * it, which is why messaging, allowed for staff, is expected to drop out for the admin.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Services.Authentication;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Navigation;
using Galtaro.Shell.Services.Permissions;
using Galtaro.Shell.Services.Roles;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;

namespace Galtaro.Tests.Shell;

// The main page's menu: the shell's screen map (AddShellControls) filtered by the gates that sign-in
// fills from the JWT (as GaltaroAuthenticationService.HydrateCapabilities does) -> NavigationCandidateResolver.
public class MenuGatingTests
{
    /// <summary>
    /// Claim key the test tokens put the role under; the test expects ParseRoles to read roles from
    /// this key.
    /// </summary>
    private const string RoleClaim = "http://schemas.microsoft.com/ws/2008/06/identity/claims/role";

    [Fact]
    public void The_menu_shows_only_what_the_signed_in_users_claims_allow()
    {
        var config = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["ApiLocation"] = "http://127.0.0.1:9" })
            .Build();
        var services = new ServiceCollection().AddLogging();
        services.AddGaltaroShellCore(config, new ControlRegistry().AddShellControls());
        using var sp = services.BuildServiceProvider();
        // Mirrors sign-in hydration. Roles are parsed first because the admin flag passed along
        // with the permissions is only whether the role list contains Admin.
        void SignIn(string jwt)
        {
            var roles = JwtParser.ParseRoles(jwt);
            sp.GetRequiredService<ICapabilityService>().Set(JwtParser.ParseCapabilities(jwt));
            sp.GetRequiredService<IPermissionService>().Set(JwtParser.ParsePermissions(jwt), roles.Contains("Admin"));
        }
        var menu = sp.GetRequiredService<INavigationCandidateResolver>();

        // Staff token: the SMS capability, an empty permission list and a non-admin role.
        SignIn(SessionTokenTests.Jwt(new Dictionary<string, object>
        {
            ["Capabilities"] = CapabilityClaim.Encode([CapabilityEnum.SMS]),
            ["Permissions"] = "",
            [RoleClaim] = "Staff",
        }));
        // Keys are turned into strings so the assertions can compare them with plain key names.
        var staff = menu.GetMainCandidates().Select(k => k.ToString()).ToList();

        // Admin token for a tenant with LocationTracking and the ViewTeamLocations permission but
        // no SMS, which together unlock teamMap.
        SignIn(SessionTokenTests.Jwt(new Dictionary<string, object>
        {
            ["Capabilities"] = CapabilityClaim.Encode([CapabilityEnum.LocationTracking]),
            ["Permissions"] = $"{(int)PermissionEnum.ViewTeamLocations}",
            [RoleClaim] = "Admin",
        }));
        var admin = menu.GetMainCandidates().Select(k => k.ToString()).ToList();

        Assert.Contains("scheduler", staff);                    // ungated
        Assert.Contains("messaging", staff);                    // SMS capability
        Assert.DoesNotContain("maintenance", staff);            // admin only
        Assert.DoesNotContain("teamMap", staff);                // needs LocationTracking + ViewTeamLocations
        Assert.Contains("maintenance", admin);
        Assert.Contains("teamMap", admin);
        Assert.DoesNotContain("messaging", admin);              // this tenant has no SMS
    }
}
