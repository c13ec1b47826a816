/*
 * Read-only holder for a user's numeric id, email address (exposed as UserName) and tenant key.
 */
namespace Galtaro.Api.Client.Infrastructure;

public class GaltaroUser
{
	public int UserId { get; }

	public string UserName { get; }

	public string TenantKey { get; }


	public GaltaroUser(int userId, string emailAddress, string tenantKey)
	{
		UserId = userId;
		UserName = emailAddress;
		TenantKey = tenantKey;
	}
}
