/*
 * Reads claims out of a JWT by Base64url-decoding only its middle payload segment and walking the
 * resulting JSON object; the header and signature segments are not read. ParseClaimsFromJwt does
 * the main work: it first collects role entries from several keys under one role claim type, then
 * turns every other property into a string claim. The typed Parse* helpers each decode the token
 * again through ParseClaimsFromJwt and pick claims by exact type name. TryGetExpiryUtc and
 * IsJwtExpired decode the payload directly to read "exp". ParseClaimsFromJwt and TryGetExpiryUtc
 * catch decoding failures, so a malformed token gives an empty claim list or false.
 */
using System.Security.Claims;
using System.Text;
using System.Text.Json;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Shell.Services.Authentication;

/// <summary>
/// Utility class for parsing JWT tokens and extracting claims from their payload section.
/// </summary>
public static class JwtParser
{
    /// <summary>
    /// Parses claims from a JWT token by extracting and decoding its payload section.
    /// </summary>
    /// <param name="jwt">The JWT token string in the format header.payload.signature</param>
    /// <returns>An enumerable collection of claims extracted from the JWT payload, or an empty list if parsing fails.</returns>
    public static IEnumerable<Claim> ParseClaimsFromJwt(string? jwt)
    {
        var claims = new List<Claim>();
        if (string.IsNullOrWhiteSpace(jwt))
        {
            return claims;
        }

        try
        {
            var parts = jwt.Split('.');
            // A token needs at least a header segment and a payload segment, and parts[1] is the
            // payload.
            if (parts.Length < 2)
            {
                return claims;
            }

            var payload = Base64UrlDecode(parts[1]);
            using var document = JsonDocument.Parse(payload);
            var root = document.RootElement;

            // Role claims are added first under the single long role claim type, so ParseRoles
            // finds roles whatever key the issuer used. The loop below skips those keys so they
            // are not added a second time under their raw names.
            AddRoleClaims(root, claims);

            foreach (var property in root.EnumerateObject())
            {
                if (IsRoleKey(property.Name))
                {
                    continue;
                }

                // Values are flattened to strings. An integer such as 42 becomes "42". A
                // fractional number such as 1.5 is formatted with invariant culture, so it stays
                // "1.5" in every locale. Booleans become lowercase "true" or "false", which the
                // IsSupportAgent-style checks compare against. Arrays, objects and null use the
                // element's ToString text.
                var value = property.Value.ValueKind switch
                {
                    JsonValueKind.String => property.Value.GetString() ?? "",
                    JsonValueKind.Number => property.Value.TryGetInt64(out var l)
                        ? l.ToString()
                        : property.Value.TryGetDouble(out var d)
                            ? d.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            : property.Value.ToString(),
                    JsonValueKind.True => "true",
                    JsonValueKind.False => "false",
                    _ => property.Value.ToString()
                };
                claims.Add(new Claim(property.Name, value));
            }
        }
        catch (Exception ex)
        {
            // Bad Base64, invalid JSON or a root that is not an object all end here. Any claims
            // added before the failure stay in the returned list.
            Console.WriteLine("Failed to parse JWT: " + ex.Message);
        }

        return claims;
    }

    /// <summary>
    /// Reads "exp" as Unix seconds, from either a JSON number or a numeric string. It returns
    /// false, with expUtc left at its default, when the token is blank or malformed, lacks "exp",
    /// or holds a value that is not a 64-bit integer.
    /// </summary>
    public static bool TryGetExpiryUtc(string? jwt, out DateTimeOffset expUtc)
    {
        expUtc = default;
        try
        {
            if (string.IsNullOrWhiteSpace(jwt))
            {
                return false;
            }

            var parts = jwt.Split('.');
            if (parts.Length < 2)
            {
                return false;
            }

            var payload = Base64UrlDecode(parts[1]);
            using var document = JsonDocument.Parse(payload);

            if (!TryGetPropertyCaseSensitive(document.RootElement, "exp", out var expEl))
            {
                return false;
            }

            // A string exp such as "1000" goes through long.Parse. A fractional number makes
            // GetInt64 throw, and the catch turns that into false.
            long expSec = expEl.ValueKind == JsonValueKind.String
                ? long.Parse(expEl.GetString()!)
                : expEl.GetInt64();

            expUtc = DateTimeOffset.FromUnixTimeSeconds(expSec).ToUniversalTime();
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// A token counts as expired when its expiry cannot be read, or when exp is at or before now
    /// minus the skew, which defaults to one minute. The skew therefore extends validity past exp:
    /// with exp at 12:00:00 and now at 12:00:30, the threshold is 11:59:30, and the token stays
    /// valid until now passes 12:01:00.
    /// </summary>
    public static bool IsJwtExpired(string? jwt, TimeSpan? clockSkew = null)
        => !TryGetExpiryUtc(jwt, out var exp)
            || exp <= DateTimeOffset.UtcNow.Add(-(clockSkew ?? TimeSpan.FromMinutes(1)));

    public static IReadOnlySet<CapabilityEnum> ParseCapabilities(string? jwt)
    {
        if (string.IsNullOrWhiteSpace(jwt))
        {
            return new HashSet<CapabilityEnum>();
        }

        // The claim's value, or null when there is no "Capabilities" claim, goes to
        // CapabilityClaim.Decode, and the result is collected into a set.
        var encoded = ParseClaimsFromJwt(jwt)
            .FirstOrDefault(c => c.Type == "Capabilities")?.Value;
        return CapabilityClaim.Decode(encoded).ToHashSet();
    }

    public static IReadOnlySet<PermissionEnum> ParsePermissions(string? jwt)
    {
        var result = new HashSet<PermissionEnum>();

        if (string.IsNullOrWhiteSpace(jwt))
        {
            return result;
        }

        var permissionsValue = ParseClaimsFromJwt(jwt)
            .FirstOrDefault(c => c.Type == "Permissions")?.Value;

        if (string.IsNullOrEmpty(permissionsValue))
        {
            return result;
        }

        // Expects a comma-separated list of integer enum values. For "1,,x,2" the parts are "1",
        // "x" and "2": "x" fails int.TryParse, and any number not defined in PermissionEnum is
        // dropped.
        foreach (var part in permissionsValue.Split(',', StringSplitOptions.RemoveEmptyEntries))
        {
            if (int.TryParse(part, out var i) && Enum.IsDefined((PermissionEnum)i))
            {
                result.Add((PermissionEnum)i);
            }
        }

        return result;
    }

    public static IReadOnlySet<string> ParseRoles(string? jwt)
    {
        const string roleClaimType = "http://schemas.microsoft.com/ws/2008/06/identity/claims/role";
        // Role names are compared ignoring case, so "Admin" and "admin" become one entry.
        var result = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        if (string.IsNullOrWhiteSpace(jwt))
        {
            return result;
        }

        foreach (var claim in ParseClaimsFromJwt(jwt))
        {
            // This is the same type that AddRoleClaims assigns, so roles from "role", "roles" or
            // the long key all match here.
            if (claim.Type == roleClaimType && !string.IsNullOrEmpty(claim.Value))
            {
                result.Add(claim.Value);
            }
        }

        return result;
    }

    public static string? ParseTenantName(string? jwt)
    {
        if (string.IsNullOrWhiteSpace(jwt))
        {
            return null;
        }

        // Claim type names are matched exactly and case-sensitively. If the payload repeats a
        // property, the first claim added wins.
        return ParseClaimsFromJwt(jwt)
            .FirstOrDefault(c => c.Type == "TenantName")?.Value;
    }

    public static string? ParseTenantId(string? jwt)
    {
        if (string.IsNullOrWhiteSpace(jwt))
        {
            return null;
        }

        return ParseClaimsFromJwt(jwt)
            .FirstOrDefault(c => c.Type == "TenantId")?.Value;
    }

    public static int ParseEntityId(string? jwt)
    {
        if (string.IsNullOrWhiteSpace(jwt))
        {
            return 0;
        }

        var raw = ParseClaimsFromJwt(jwt)
            .FirstOrDefault(c => c.Type == "EntityId")?.Value;
        // A missing claim, or a value that is not a whole 32-bit number such as "12.5", gives 0.
        return int.TryParse(raw, out var n) ? n : 0;
    }

    public static string ParseEntityFileAs(string? jwt) =>
        string.IsNullOrWhiteSpace(jwt)
            ? string.Empty
            : ParseClaimsFromJwt(jwt).FirstOrDefault(c => c.Type == "EntityFileAs")?.Value ?? string.Empty;

    /// <summary>
    /// Only the exact lowercase string "true" counts, which is what a JSON boolean true becomes in
    /// ParseClaimsFromJwt. A string claim "True" reads as false.
    /// </summary>
    public static bool ParseIsSupportAgent(string? jwt) =>
        !string.IsNullOrWhiteSpace(jwt)
            && ParseClaimsFromJwt(jwt).Any(c => c.Type == "IsSupportAgent" && c.Value is "true");

    public static bool ParseIsSwitchboardUser(string? jwt) =>
        !string.IsNullOrWhiteSpace(jwt)
            && ParseClaimsFromJwt(jwt).Any(c => c.Type == "IsSwitchboardUser" && c.Value is "true");

    public static bool ParseIsSandbox(string? jwt) =>
        !string.IsNullOrWhiteSpace(jwt)
            && ParseClaimsFromJwt(jwt).Any(c => c.Type == "IsSandbox" && c.Value is "true");

    public static DateTimeOffset? ParseSandboxExpiresAt(string? jwt)
    {
        if (string.IsNullOrWhiteSpace(jwt))
        {
            return null;
        }

        var raw = ParseClaimsFromJwt(jwt).FirstOrDefault(c => c.Type == "SandboxExpiresAt")?.Value;
        // The value is parsed with the current culture and RoundtripKind, so any offset or UTC
        // designator in it is kept. A missing or unparseable claim gives null.
        return DateTimeOffset.TryParse(raw, null, System.Globalization.DateTimeStyles.RoundtripKind, out var dto)
            ? dto
            : null;
    }

    /// <summary>
    /// Each listed key found in the payload adds one role claim per non-empty string, whether the
    /// value is a single string or an array of strings. A number or other non-string, non-null
    /// value makes GetString throw, which ends the whole parse in ParseClaimsFromJwt's catch.
    /// </summary>
    private static void AddRoleClaims(JsonElement root, List<Claim> claims)
    {
        const string roleClaimType = "http://schemas.microsoft.com/ws/2008/06/identity/claims/role";
        var roleKeys = new[]
        {
            "role",
            "roles",
            "http://schemas.microsoft.com/ws/2008/06/identity/claims/role",
            "http://schemas.microsoft.com/ws/2008/06/identity/claims/role"
        };

        foreach (var key in roleKeys)
        {
            if (!TryGetPropertyCaseSensitive(root, key, out var roleEl))
            {
                continue;
            }

            if (roleEl.ValueKind == JsonValueKind.Array)
            {
                foreach (var item in roleEl.EnumerateArray())
                {
                    var value = item.GetString();
                    if (!string.IsNullOrEmpty(value))
                    {
                        claims.Add(new Claim(roleClaimType, value));
                    }
                }
            }
            else
            {
                var value = roleEl.GetString();
                if (!string.IsNullOrEmpty(value))
                {
                    claims.Add(new Claim(roleClaimType, value));
                }
            }
        }
    }

    /// <summary>
    /// Must list the same keys as AddRoleClaims. A key handled there but missing here would be
    /// emitted twice, once as a role claim and once under its raw name.
    /// </summary>
    private static bool IsRoleKey(string name) =>
        name is "role" or "roles"
            or "http://schemas.microsoft.com/ws/2008/06/identity/claims/role"
            or "http://schemas.microsoft.com/ws/2008/06/identity/claims/role";

    /// <summary>
    /// Scans the object's properties in order and returns the first whose name matches exactly by
    /// ordinal comparison. It throws if obj is not a JSON object, and callers catch that.
    /// </summary>
    private static bool TryGetPropertyCaseSensitive(JsonElement obj, string name, out JsonElement value)
    {
        foreach (var property in obj.EnumerateObject())
        {
            if (property.NameEquals(name))
            {
                value = property.Value;
                return true;
            }
        }

        value = default;
        return false;
    }

    /// <summary>
    /// Converts Base64url back to standard Base64 and restores padding: a 10-character segment (10
    /// % 4 = 2) gets "==", and an 11-character one gets "=". A length with remainder 1 is left as
    /// it is, so Convert.FromBase64String throws and the callers catch it.
    /// </summary>
    private static byte[] Base64UrlDecode(string s)
    {
        s = s.Replace('-', '+').Replace('_', '/');
        switch (s.Length % 4)
        {
            case 2: s += "=="; break;
            case 3: s += "="; break;
        }

        return Convert.FromBase64String(s);
    }
}
