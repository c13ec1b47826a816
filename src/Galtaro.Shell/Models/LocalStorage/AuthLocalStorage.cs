/*
 * Holds saved sign-in data: credential lists keyed by tenant and the last tenant used. The
 * computed properties below are skipped by JSON serialization.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Shell.Models.LocalStorage;

public record AuthLocalStorage(string LastTenantKey, IReadOnlyDictionary<string, List<UserCredential>> TenantUserDictionary)
{
    public static readonly AuthLocalStorage Empty = new(string.Empty, new Dictionary<string, List<UserCredential>>());

    /// <summary>
    /// Yields an empty array when the dictionary is null.
    /// </summary>
    [JsonIgnore]
    public string[] TenantKeys => TenantUserDictionary?.Keys.ToArray() ?? [];

    /// <summary>
    /// Null unless the last tenant has a credential. Otherwise it picks the newest CreateDate,
    /// whatever IsLoggedIn says.
    /// </summary>
    [JsonIgnore]
    public UserCredential? LastUserCredential => !string.IsNullOrEmpty(LastTenantKey) &&
                                                 TenantUserDictionary is not null &&
                                                 TenantUserDictionary.TryGetValue(LastTenantKey, out var users) && users.Count != 0
        ? users.OrderByDescending(u => u.CreateDate).FirstOrDefault()
        : null;
}
