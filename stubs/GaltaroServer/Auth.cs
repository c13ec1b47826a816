// Stands in for the product's server: sign-in. Checks site, e-mail and password against the seed users,
// issues HMAC-SHA256-signed JWTs with the claims the desktop client reads (role, Permissions,
// Capabilities, TenantName, EntityId, EntityFileAs, IsSupportAgent, IsSandbox, exp …) and refresh tokens,
// renews them on auth/refreshtoken, and answers the tenant routes and health.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace GaltaroServer;

sealed record Session(int UserId, string Email, int EntityId, string TenantKey);

sealed class Tokens
{
    private readonly byte[] _key;
    private readonly TimeSpan _access;
    private readonly TimeSpan _refresh;
    private readonly Dictionary<string, (int UserId, DateTime ExpiresUtc)> _refreshTokens = new();

    public Tokens(IConfiguration config, JsonObject seed)
    {
        var configured = config["SigningKey"];
        _key = string.IsNullOrEmpty(configured) ? RandomNumberGenerator.GetBytes(32) : Encoding.UTF8.GetBytes(configured);
        _access = TimeSpan.FromMinutes(config.GetValue("AccessTokenMinutes", 60));
        _refresh = TimeSpan.FromDays(config.GetValue("RefreshTokenDays", 14));
    }

    /// <summary>A new access token and refresh token for the user (an AuthResultDto).</summary>
    public JsonObject Issue(JsonObject claims, int userId)
    {
        var now = DateTimeOffset.UtcNow;
        claims["iat"] = now.ToUnixTimeSeconds();
        claims["nbf"] = now.ToUnixTimeSeconds();
        claims["exp"] = now.Add(_access).ToUnixTimeSeconds();
        claims["jti"] = Guid.NewGuid().ToString("N");
        var refresh = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
        var refreshExpiry = DateTime.UtcNow.Add(_refresh);
        lock (_refreshTokens) _refreshTokens[refresh] = (userId, refreshExpiry);
        return new JsonObject
        {
            ["authToken"] = Sign(claims),
            ["refreshToken"] = refresh,
            ["refreshExpiryDate"] = J.IsoUtc(refreshExpiry),
            ["result"] = true,
        };
    }

    /// <summary>Spends a refresh token; gives its user when it is known, unexpired and belongs to the access token's user.</summary>
    public int? Redeem(string? refreshToken, string? authToken)
    {
        if (refreshToken is null) return null;
        lock (_refreshTokens)
        {
            if (!_refreshTokens.Remove(refreshToken, out var entry) || entry.ExpiresUtc < DateTime.UtcNow) return null;
            var claims = Read(authToken, checkExpiry: false);
            if (claims is not null && J.Int(claims.P("sub")) != entry.UserId) return null;
            return entry.UserId;
        }
    }

    public Session? Validate(string? token)
    {
        var c = Read(token, checkExpiry: true);
        if (c is null) return null;
        return new Session(J.Int(c.P("sub")) ?? 0, c.S("email") ?? "", J.Int(c.P("EntityId")) ?? 0, c.S("TenantKey") ?? "");
    }

    private JsonObject? Read(string? token, bool checkExpiry)
    {
        if (string.IsNullOrEmpty(token)) return null;
        var parts = token.Split('.');
        if (parts.Length != 3) return null;
        var expected = Mac(parts[0] + "." + parts[1]);
        if (!CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(expected), Encoding.ASCII.GetBytes(parts[2])))
            return null;
        try
        {
            var claims = J.Parse(Encoding.UTF8.GetString(B64Decode(parts[1]))) as JsonObject;
            if (claims is null) return null;
            if (checkExpiry && (J.Int(claims.P("exp")) ?? 0) < DateTimeOffset.UtcNow.ToUnixTimeSeconds()) return null;
            return claims;
        }
        catch (FormatException) { return null; }
    }

    private string Sign(JsonObject claims)
    {
        var head = B64(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
        var body = B64(Encoding.UTF8.GetBytes(claims.ToJsonString()));
        return head + "." + body + "." + Mac(head + "." + body);
    }

    private string Mac(string data) => B64(HMACSHA256.HashData(_key, Encoding.ASCII.GetBytes(data)));

    private static string B64(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    private static byte[] B64Decode(string s)
    {
        s = s.Replace('-', '+').Replace('_', '/');
        s += (s.Length % 4) switch { 2 => "==", 3 => "=", _ => "" };
        return Convert.FromBase64String(s);
    }
}

static class Auth
{
    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["POST auth/login"] = Login;
        h["POST auth/refreshtoken"] = Refresh;
        h["POST auth/tenant-token"] = TenantToken;
        h["GET auth/tenants"] = c => Reply.Ok(new JsonArray(LinkedTenant(c)));
        h["GET token/verifytoken"] = c => Reply.Ok(c.User is not null);
        h["GET health"] = c => Reply.Ok(new JsonObject
        {
            ["status"] = "Healthy",
            ["serverTimeUtc"] = J.IsoUtc(DateTime.UtcNow),
        });
        h["GET users/me"] = c => User(c, c.User!.UserId) is { } u ? Reply.Ok(u) : Reply.Error(404, "No such user.");
        h["GET users/{userId}/detail"] = c => User(c, c.ArgI("userId")) is { } u ? Reply.Ok(u) : Reply.Error(404, "No such user.");
    }

    static JsonObject Site(Call c) => c.S.Seed.O("site");

    internal static JsonObject? Credential(Call c, int userId) =>
        c.S.Seed.A("users").Objs().FirstOrDefault(u => u.I("id") == userId);

    /// <summary>The stored user (no password) with its role names and entity name.</summary>
    static JsonObject? User(Call c, int userId)
    {
        var u = c.Store.Coll("users").Get(userId).Clone();
        if (u is null) return null;
        var roles = J.Ints(u.P("roleIds")).Select(r => c.Store.Coll("roles").Get(r)?.S("name")).Where(n => n is not null);
        u.Set("roleNames", J.Arr(roles.Select(n => (JsonNode?)n)));
        var entity = Entities.Find(c.Store, u.I("entityId"));
        u.Set("entityName", entity?.O("entityDto").S("name") ?? "");
        u.Set("entityFileAs", entity?.O("entityDto").S("fileAs") ?? "");
        u.Set("hasPassword", !string.IsNullOrEmpty(Credential(c, userId)?.S("password")));
        return u;
    }

    static Reply Login(Call c)
    {
        var b = c.BodyObj;
        var site = Site(c);
        var email = b.S("email")?.Trim();
        var password = b.S("password");
        var tenantKey = b.S("tenantKey")?.Trim();
        var cred = c.S.Seed.A("users").Objs().FirstOrDefault(u =>
            string.Equals(u.S("email"), email, StringComparison.OrdinalIgnoreCase));
        if (!string.Equals(site.S("tenantKey"), tenantKey, StringComparison.OrdinalIgnoreCase)
            || cred is null || password is null || cred.S("password") != password)
            return Reply.Error(401, "The site, e-mail or password is not right.");

        var stored = c.Store.Coll("users").Get(cred.I("id"));
        if (stored is not null && stored.Has("isActive") && !stored.B("isActive"))
            return Reply.Error(401, "This account is not active.");

        int userId = cred.I("id");
        var tokens = c.S.Tokens.Issue(Claims(c, cred), userId);
        if (stored is not null) stored.Set("lastLogin", J.IsoUtc(DateTime.UtcNow));
        return Reply.Ok(new JsonObject
        {
            ["tokens"] = tokens,
            ["tenantKey"] = site.S("tenantKey"),
            ["userName"] = cred.S("email"),
            ["status"] = 0,
            ["lastEntityId"] = Entities.LastEntityId(c.Store, userId, cred.I("entityId")),
        });
    }

    static Reply Refresh(Call c)
    {
        var b = c.BodyObj;
        var userId = c.S.Tokens.Redeem(b.S("refreshToken"), b.S("authToken"));
        var cred = userId is null ? null : Credential(c, userId.Value);
        if (cred is null) return Reply.Error(401, "The refresh token is not valid.");
        return Reply.Ok(c.S.Tokens.Issue(Claims(c, cred), userId!.Value));
    }

    static Reply TenantToken(Call c)
    {
        var site = Site(c);
        if (!string.Equals(c.BodyObj.S("tenantKey"), site.S("tenantKey"), StringComparison.OrdinalIgnoreCase))
            return Reply.Error(403, "You have no access to that site.");
        var cred = Credential(c, c.User!.UserId)!;
        int last = Entities.LastEntityId(c.Store, c.User.UserId, cred.I("entityId"));
        return Reply.Ok(new JsonObject
        {
            ["tenantKey"] = site.S("tenantKey"),
            ["tenantId"] = site.I("tenantId"),
            ["tenantUserId"] = c.User.UserId,
            ["lastEntityId"] = last,
            ["lastEntityLabel"] = Entities.Find(c.Store, last)?.O("entityDto").S("fileAs"),
            ["tokens"] = c.S.Tokens.Issue(Claims(c, cred), c.User.UserId),
        });
    }

    static JsonObject LinkedTenant(Call c)
    {
        var site = Site(c);
        return new JsonObject
        {
            ["tenantKey"] = site.S("tenantKey"),
            ["tenantName"] = site.S("tenantName"),
            ["tenantUserId"] = c.User!.UserId,
            ["avatarPath"] = null,
            ["avatarColor"] = site.S("avatarColor"),
            ["isCurrent"] = true,
        };
    }

    /// <summary>The JWT claims for a seed user, from its stored roles and the site's capabilities.</summary>
    static JsonObject Claims(Call c, JsonObject cred)
    {
        var site = Site(c);
        int userId = cred.I("id");
        var user = c.Store.Coll("users").Get(userId) ?? cred;
        var roles = J.Ints(user.P("roleIds")).Select(r => c.Store.Coll("roles").Get(r)).Where(r => r is not null).ToList();
        var permissions = roles.SelectMany(r => J.Ints(r!.P("permissionIds"))).Distinct().OrderBy(p => p);
        var entity = Entities.Find(c.Store, cred.I("entityId"))?.O("entityDto");
        var roleNames = roles.Select(r => (JsonNode?)r!.S("name")).ToList();
        return new JsonObject
        {
            ["sub"] = userId.ToString(),
            ["email"] = cred.S("email"),
            ["role"] = roleNames.Count == 1 ? roleNames[0]!.DeepClone() : J.Arr(roleNames),
            ["Permissions"] = string.Join(",", permissions),
            ["Capabilities"] = string.Join(",", site.A("capabilities").Select(J.Str)),
            ["TenantKey"] = site.S("tenantKey"),
            ["TenantName"] = site.S("tenantName"),
            ["TenantId"] = site.I("tenantId").ToString(),
            ["EntityId"] = cred.I("entityId").ToString(),
            ["EntityFileAs"] = entity?.S("fileAs") ?? "",
            ["IsSupportAgent"] = cred.B("isSupportAgent") ? "true" : "false",
            ["IsSwitchboardUser"] = "false",
            ["IsSandbox"] = "false",
        };
    }
}
