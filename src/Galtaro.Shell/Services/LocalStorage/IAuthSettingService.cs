using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Models.LocalStorage;

namespace Galtaro.Shell.Services.LocalStorage;

/// <summary>
/// The saved sign-ins on this device: per tenant the users that signed in, with their tokens, and
/// the tenant used last.
/// </summary>
public interface IAuthSettingService
{
    AuthLocalStorage AuthStorage { get; }

    string LastTenantKey { get; }

    Task<AuthLocalStorage> GetAuthLocalStorage(CancellationToken ct = default);

    Task LoginSuccessful(string tenantKey, LoginResultDto result);

    void LogoutSuccessful(string tenantKey, string userName);
}
