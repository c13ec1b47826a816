namespace Galtaro.Api.Client.Areas.Jobs;

/// <summary>
/// The <c>/api/v1/t/jobs</c> area — the customer-run background-jobs
/// framework.
/// </summary>
public class JobsArea : Galtaro.Api.Client.Infrastructure.GaltaroTenantAreaBase
{
	/// <summary>
	/// Only the route segment is bound here; this area exposes no calls of its own.
	/// </summary>
	public JobsArea(
		Galtaro.Api.Client.Infrastructure.IAuthenticatedWebClient client)
		: base(client, "jobs")
	{
	}
}
