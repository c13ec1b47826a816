using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.EventArgs;

/// <summary>
/// Event fired when the access/refresh tokens have been refreshed
/// </summary>
/// <param name="tenantKey">The tenant key used by the server to determine the database to connect to</param>
/// <param name="email">The user's email address</param>
/// <param name="authResultDto">Access and refresh tokens, roles, permissions</param>
public class TokensRefreshedEventArgs(string tenantKey, string email, AuthResultDto authResultDto) : System.EventArgs
{
	/// <summary>
	/// the Tenant Key is used by the server to determine which tenant database to use in loading the UserContext.
	/// </summary>
	public string TenantKey { get; private set; } = tenantKey;

	/// <summary>
	/// The clients Email Address
	/// </summary>
	public string Email { get; private set; } = email;

	/// <summary>
	/// The new JWT data to place in the local store
	/// </summary>
	public AuthResultDto AuthResult { get; private set; } = authResultDto;
}
