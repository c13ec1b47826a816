/*
 * Builds unsigned tokens by hand and checks what JwtParser reads from them: expiry for restoring a
 * saved session, and the capability, permission and role claims.
 */
using System.Text;
using System.Text.Json;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services.Authentication;

namespace Galtaro.Tests.Shell;

// What the shell reads from the server's JWT: whether a saved session may be restored at start,
// and the capability, permission and role gates.
public class SessionTokenTests
{
    /// <summary>
    /// Encodes a fixed header and the given claims as base64url JSON with the padding stripped. The
    /// parts are joined by dots, and the third part is a placeholder signature that is never
    /// checked here.
    /// </summary>
    internal static string Jwt(object claims)
    {
        static string Part(object o) => Convert.ToBase64String(JsonSerializer.SerializeToUtf8Bytes(o))
            .TrimEnd('=').Replace('+', '-').Replace('/', '_');
        return $"{Part(new { alg = "HS256", typ = "JWT" })}.{Part(claims)}.signature";
    }

    /// <summary>
    /// Expiry as Unix seconds, offset from the current time, the form the exp claim carries.
    /// </summary>
    private static long Exp(TimeSpan fromNow) => DateTimeOffset.UtcNow.Add(fromNow).ToUnixTimeSeconds();

    [Fact]
    public void A_saved_token_is_restored_only_while_unexpired_within_a_minute_of_skew()
    {
        // Expected outcomes: a token 30 seconds past expiry still counts as live, one five minutes
        // past does not, and a token with no exp or one that cannot be parsed counts as expired.
        Assert.False(JwtParser.IsJwtExpired(Jwt(new { exp = Exp(TimeSpan.FromMinutes(30)) })));
        Assert.False(JwtParser.IsJwtExpired(Jwt(new { exp = Exp(TimeSpan.FromSeconds(-30)) })));
        Assert.True(JwtParser.IsJwtExpired(Jwt(new { exp = Exp(TimeSpan.FromMinutes(-5)) })));
        Assert.True(JwtParser.IsJwtExpired(Jwt(new { sub = "no exp" })));
        Assert.True(JwtParser.IsJwtExpired("not a token"));
    }

    [Fact]
    public void Gates_come_from_the_capabilities_permissions_and_role_claims()
    {
        var jwt = Jwt(new Dictionary<string, object>
        {
            ["Capabilities"] = CapabilityClaim.Encode([CapabilityEnum.SMS, CapabilityEnum.PetContainment]),
            ["Permissions"] = $"{(int)PermissionEnum.AdvancedSearchAccess},abc,999999",
            ["http://schemas.microsoft.com/ws/2008/06/identity/claims/role"] = "Admin",
        });

        // The permission claim mixes one valid number with a non-number and an out-of-range value,
        // and only the valid one is expected back. A null token yields an empty capability set.
        Assert.Equal(new HashSet<CapabilityEnum> { CapabilityEnum.SMS, CapabilityEnum.PetContainment }, JwtParser.ParseCapabilities(jwt));
        Assert.Equal(new HashSet<PermissionEnum> { PermissionEnum.AdvancedSearchAccess }, JwtParser.ParsePermissions(jwt));
        Assert.Contains("Admin", JwtParser.ParseRoles(jwt));
        Assert.Empty(JwtParser.ParseCapabilities(null));
    }
}
