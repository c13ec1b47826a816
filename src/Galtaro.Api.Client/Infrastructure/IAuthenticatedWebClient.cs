using System.Net.Http;

namespace Galtaro.Api.Client.Infrastructure;

/// <summary>
/// Transport contract used by the area classes. Typed methods return null when there is no body to
/// deserialize.
/// </summary>
public interface IAuthenticatedWebClient
{
    /// <summary>
    /// queryParameters is an object whose members become query values, such as new { page, pageSize
    /// }.
    /// </summary>
    Task<TResponse?> GetAsync<TResponse>(string relativeUrl, object? queryParameters, TimeSpan? timeout = null);

    Task<TResponse?> PutAsync<TResponse>(string relativeUrl, object request);

    Task<TResponse?> PostAsync<TResponse>(string relativeUrl, object? request, TimeSpan? timeout = null);

    Task<TResponse?> PatchAsync<TResponse>(string relativeUrl, object request);

    Task<TResponse?> DeleteAsync<TResponse>(string relativeUrl, object? queryParameters);

    // Generic file upload method - single file with optional form data
    Task<TResponse?> PostFileAsync<TResponse>(
        string relativeUrl,
        string fileFieldName,
        string fileName,
        byte[] content,
        string contentType,
        IReadOnlyDictionary<string, string>? formFields = null);

    // PUT file upload method
    Task<TResponse?> PutFileAsync<TResponse>(
        string relativeUrl,
        string fileFieldName,
        string fileName,
        byte[] content,
        string contentType,
        IReadOnlyDictionary<string, string>? formFields = null);

    // Void versions for endpoints that return no content (204)
    Task PutAsync(string relativeUrl, object request);
    /// <summary>
    /// The request body is typed as non-nullable, yet the queue area passes null to release an
    /// item.
    /// </summary>
    Task PostAsync(string relativeUrl, object request);
    Task PatchAsync(string relativeUrl, object request);
    Task DeleteAsync(string relativeUrl, object? queryParameters);

    // Streaming POST; createContent builds the request body.
    Task<HttpResponseMessage> PostStreamingAsync(
        string relativeUrl,
        Func<HttpContent> createContent,
        CancellationToken ct);

    // GET that also reports whether the response was 304 NotModified.
    Task<(TResponse? Body, bool NotModified)> GetAllowNotModifiedAsync<TResponse>(
        string relativeUrl,
        object? queryParameters);
}
