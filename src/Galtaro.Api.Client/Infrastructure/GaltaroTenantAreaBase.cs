namespace Galtaro.Api.Client.Infrastructure;

/// <summary>
/// Abstract base for tenant-scoped area facades. Accepts an area-path prefix (e.g. "security")
/// and automatically prepends it to every relative URL before delegating to <see cref="IAuthenticatedWebClient"/>.
/// </summary>
public abstract class GaltaroTenantAreaBase
{
	/// <summary>
	/// Normally the owning tenant, so the tenant prefix is applied after this area prefix. For
	/// example, area "security" plus "users" becomes "security/users" before the tenant adds its
	/// own prefix.
	/// </summary>
	private readonly IAuthenticatedWebClient _client;
	private readonly string _areaPrefix;

	/// <param name="client">The underlying authenticated client (e.g. <see cref="GaltaroTenant"/>).</param>
	/// <param name="areaPrefix">The area portion of the URL, e.g. <c>"security"</c> or <c>"audits"</c>.</param>
	protected GaltaroTenantAreaBase(IAuthenticatedWebClient client, string areaPrefix)
	{
		// A null areaPrefix throws a NullReferenceException on the EndsWith call that follows.
		_client = client;
		// Normalise: ensure a trailing slash
		_areaPrefix = areaPrefix.EndsWith("/") ? areaPrefix : areaPrefix + "/";
	}

	// Build the full URL: "{areaPrefix}{relativeUrl}" — the prefix without its trailing slash when relativeUrl is blank
	private string MakePath(string relativeUrl)
		=> string.IsNullOrWhiteSpace(relativeUrl) 
			? _areaPrefix[..(_areaPrefix.Length - 1)]
			: _areaPrefix + relativeUrl;


	/// <summary>
	/// Every request helper routes through MakePath, so a relative URL that is null, empty or
	/// whitespace addresses the area root itself. For example, "security/" with "" gives
	/// "security".
	/// </summary>
	protected Task<TResponse?> GetAsync<TResponse>(string relativeUrl, object? queryParameters = null, TimeSpan? timeout = null)
		=> _client.GetAsync<TResponse>(MakePath(relativeUrl), queryParameters, timeout);

	protected Task<TResponse?> PutAsync<TResponse>(string relativeUrl, object? request = null)
		=> _client.PutAsync<TResponse>(MakePath(relativeUrl), request);

	protected Task<TResponse?> PostAsync<TResponse>(string relativeUrl, object? request = null, TimeSpan? timeout = null)
		=> _client.PostAsync<TResponse>(MakePath(relativeUrl), request, timeout);

	protected Task<HttpResponseMessage> PostStreamingAsync(string relativeUrl, Func<HttpContent> createContent, CancellationToken ct)
		=> _client.PostStreamingAsync(MakePath(relativeUrl), createContent, ct);

	protected Task<TResponse?> PatchAsync<TResponse>(string relativeUrl, object request)
		=> _client.PatchAsync<TResponse>(MakePath(relativeUrl), request);

	/// <summary>
	/// A query-parameter object is forwarded to the wrapped client; DELETE requests carry no body
	/// here.
	/// </summary>
	protected Task<TResponse?> DeleteAsync<TResponse>(string relativeUrl, object? queryParameters = null)
		=> _client.DeleteAsync<TResponse>(MakePath(relativeUrl), queryParameters);

	protected Task PostAsync(string relativeUrl, object? request = null)
		=> _client.PostAsync(MakePath(relativeUrl), request);

	protected Task PutAsync(string relativeUrl, object? request = null)
		=> _client.PutAsync(MakePath(relativeUrl), request);

	protected Task PatchAsync(string relativeUrl, object? request = null)
		=> _client.PatchAsync(MakePath(relativeUrl), request);

	protected Task DeleteAsync(string relativeUrl, object? queryParameters = null)
		=> _client.DeleteAsync(MakePath(relativeUrl), queryParameters);

	protected Task<TResponse?> PostFileAsync<TResponse>(
		string relativeUrl, string fileFieldName, string fileName,
		byte[] content, string contentType,
		IReadOnlyDictionary<string, string>? formFields = null)
		=> _client.PostFileAsync<TResponse> (MakePath(relativeUrl), fileFieldName, fileName, content, contentType, formFields);

	protected Task<TResponse?> PutFileAsync<TResponse>(
		string relativeUrl, string fileFieldName, string fileName,
		byte[] content, string contentType,
		IReadOnlyDictionary<string, string>? formFields = null)
		=> _client.PutFileAsync<TResponse>(MakePath(relativeUrl), fileFieldName, fileName, content, contentType, formFields);
}
