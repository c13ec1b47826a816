/*
 * Holds the device's saved sign-ins in memory as one AuthLocalStorage snapshot. The snapshot is
 * read from disk at construction and replaced, not edited, on each sign-in or sign-out. Update
 * copies the tenant-to-users map, swaps in the changed credential, builds a new snapshot and saves
 * it, all under one lock, so a reader gets either the old or the new snapshot. Files are written
 * to a .tmp sibling and then moved over the real one.
 */
using System.Text.Json;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Models.LocalStorage;
using Galtaro.Shell.Serialization;
using Windows.Storage;

namespace Galtaro.Shell.Services.LocalStorage;

/// <summary>
/// Keeps <see cref="AuthLocalStorage"/> as camelCase JSON (LocalStorageJsonContext) in
/// "auth.json" in the app's local folder. A sign-in stores the user's tokens under the tenant and
/// makes that tenant the last one; a sign-out keeps the user (for the login page's suggestions)
/// but drops the tokens, so the next start does not restore the session.
/// </summary>
public sealed class AuthSettingService : IAuthSettingService
{
    private readonly IGaltaroClient _client;
    private readonly string _file;
    private readonly object _gate = new();
    private AuthLocalStorage _storage;

    public AuthSettingService(IGaltaroClient client)
        : this(client, Path.Combine(ApplicationData.Current.LocalFolder.Path, "auth.json"))
    {
    }

    public AuthSettingService(IGaltaroClient client, string file)
    {
        _client = client;
        _file = file;
        // Loading happens in the constructor. A file that is not valid JSON makes JsonSerializer
        // throw, and the service is not created.
        _storage = Load(file);
    }

    public AuthLocalStorage AuthStorage
    {
        get { lock (_gate) return _storage; }
    }

    public string LastTenantKey => AuthStorage.LastTenantKey;

    public Task<AuthLocalStorage> GetAuthLocalStorage(CancellationToken ct = default)
        => Task.FromResult(AuthStorage);

    public Task LoginSuccessful(string tenantKey, LoginResultDto result)
    {
        var email = !string.IsNullOrEmpty(result.UserName) ? result.UserName : _client.UserName ?? string.Empty;
        var tokens = result.Tokens;
        // Missing tokens become empty strings and a missing refresh expiry becomes
        // default(DateTime). The fifth value is the current UTC time.
        var credential = new UserCredential(
            email,
            tokens?.AuthToken ?? string.Empty,
            tokens?.RefreshToken ?? string.Empty,
            tokens?.RefreshExpiryDate ?? default,
            DateTime.UtcNow,
            IsLoggedIn: true);

        Update(tenantKey, credential, makeLastTenant: true);
        return Task.CompletedTask;
    }

    public void LogoutSuccessful(string tenantKey, string userName)
    {
        AuthLocalStorage current;
        lock (_gate) current = _storage;
        // An unknown tenant or user is a no-op: nothing is changed or saved.
        if (!current.TenantUserDictionary.TryGetValue(tenantKey, out var users))
            return;
        var existing = users.FirstOrDefault(u => string.Equals(u.Email, userName, StringComparison.OrdinalIgnoreCase));
        if (existing is null)
            return;

        // The with expression keeps the e-mail and the other saved fields and blanks only the
        // tokens. The last tenant stays as it was.
        Update(tenantKey, existing with { AuthToken = string.Empty, RefreshToken = string.Empty, IsLoggedIn = false }, makeLastTenant: false);
    }

    private void Update(string tenantKey, UserCredential credential, bool makeLastTenant)
    {
        lock (_gate)
        {
            // Both the map and each user list are copied, so a snapshot already handed out is not
            // changed. The copy is keyed case-insensitively.
            var dictionary = _storage.TenantUserDictionary.ToDictionary(
                kv => kv.Key,
                kv => kv.Value.ToList(),
                StringComparer.OrdinalIgnoreCase);

            if (!dictionary.TryGetValue(tenantKey, out var users))
            {
                users = new List<UserCredential>();
                dictionary[tenantKey] = users;
            }
            // Example: a saved "User@host" and a new sign-in as "user@host" match, so the old
            // entry is removed and the new one appended, leaving one entry for that e-mail.
            users.RemoveAll(u => string.Equals(u.Email, credential.Email, StringComparison.OrdinalIgnoreCase));
            users.Add(credential);

            _storage = new AuthLocalStorage(makeLastTenant ? tenantKey : _storage.LastTenantKey, dictionary);
            Save(_file, _storage);
        }
    }

    private static AuthLocalStorage Load(string file)
    {
        if (!File.Exists(file))
            return AuthLocalStorage.Empty;
        using var stream = File.OpenRead(file);
        var loaded = JsonSerializer.Deserialize(stream, LocalStorageJsonContext.Default.AuthLocalStorage);
        // The map is rebuilt with a case-insensitive comparer, which deserialization does not
        // restore. Null fields become empty values.
        return loaded is null
            ? AuthLocalStorage.Empty
            : new AuthLocalStorage(
                loaded.LastTenantKey ?? string.Empty,
                new Dictionary<string, List<UserCredential>>(
                    loaded.TenantUserDictionary ?? new Dictionary<string, List<UserCredential>>(),
                    StringComparer.OrdinalIgnoreCase));
    }

    private static void Save(string file, AuthLocalStorage storage)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file)!);
        var tmp = file + ".tmp";
        File.WriteAllText(tmp, JsonSerializer.Serialize(storage, LocalStorageJsonContext.Default.AuthLocalStorage));
        File.Move(tmp, file, overwrite: true);
    }
}
