/*
 * Sends HTTP requests through a shared HttpClient and reads JSON replies with one set of
 * serializer options. Every request URL passes through endpointUri, which resolves it against the
 * client's base address when one is set. The typed methods serialize request bodies and
 * deserialize replies with the same options. Appointment calls go through a sub-client that is
 * created on first use and sends its requests back through these methods.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using RestSharp;

namespace Galtaro.Api.Client;

/// <summary>
/// Central API client for consuming Galtaro.Api reference data endpoints.
/// Sub-clients are reached through the public properties.
/// </summary>
public partial class ApiClient
{
    private HttpClient _http;
    private readonly RestClient? _restClient;
    private readonly TimeSpan? _timeout;
    private readonly SemaphoreSlim _pendingRequests = new(10);
    private List<(Func<Task> TaskStarter, TaskCompletionSource<bool> TaskCompletionSource)> _pending = [];
    /// <summary>
    /// Backing field for Appointments, which creates it on first access and returns the same
    /// instance afterwards.
    /// </summary>
    private AppointmentClient? _appointments;

    // ---------------------------------------
    // 1. Property Initializations
    // ---------------------------------------

    /// <summary>Sub-client for Appointment related endpoints.</summary>
    public AppointmentClient Appointments => _appointments ??= new(this);

    /// <summary>Sub-client for Lookup related endpoints.</summary>
    public LookupClient Lookups { get; } = new();

    /// <summary>
    /// Property names match regardless of case, and enums are written and read as their member
    /// names rather than as integers.
    /// </summary>
    private static readonly JsonSerializerOptions s_jsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        Converters = { new JsonStringEnumConverter() },
    };

    /// <summary>
    /// Exposes the same instance, so callers share these settings; System.Text.Json refuses changes
    /// to options once they have been used.
    /// </summary>
    public static readonly JsonSerializerOptions JsonOptions = s_jsonOptions;

        public async Task<HttpResponseMessage> SendAsync(string url, Method httpMethod)
    {
        // The RestSharp Method enum's member name becomes the HTTP verb text.
        var request = new HttpRequestMessage(new HttpMethod(httpMethod.ToString()), endpointUri(url));
        return await _http.SendAsync(request);
    }
    
    public async Task<HttpResponseMessage> GetAsync(string url)
    {
        return await _http.GetAsync(endpointUri(url));
    }

    /// <summary>
    /// The status code is not checked: the body is read as JSON as it is, and an empty or non-JSON
    /// body makes ReadFromJsonAsync throw.
    /// </summary>
    public async Task<T?> GetAsync<T>(string url)
    {
        var response = await _http.GetAsync(endpointUri(url));
        return await response.Content.ReadFromJsonAsync<T>(s_jsonOptions);
    }

    public async Task<T?> PostAsync<T>(string url, object body)
    {
        var response = await _http.PostAsJsonAsync(endpointUri(url), body, s_jsonOptions);
        return await response.Content.ReadFromJsonAsync<T>(s_jsonOptions);
    }

    public async Task<T?> DeleteAsync<T>(string url)
    {
        var response = await _http.DeleteAsync(endpointUri(url));
        return await response.Content.ReadFromJsonAsync<T>(s_jsonOptions);
    }

    /// <summary>
    /// Returns the raw response so the caller chooses how to read it; AppointmentClient's private
    /// helpers build on this method.
    /// </summary>
    public async Task<HttpResponseMessage> PostJsonAsync(string url, object body)
    {
        var content = new StringContent(JsonSerializer.Serialize(body, s_jsonOptions), Encoding.UTF8, "application/json");
        var response = await _http.PostAsync(endpointUri(url), content);
        return response;
    }

    /// <summary>
    /// An empty body returns default without deserializing it. A chunked reply with no length
    /// header is still read.
    /// </summary>
    public async Task<TResponse?> PostJsonAsync<TResponse>(string url, object body)
    {
        var content = new StringContent(JsonSerializer.Serialize(body, s_jsonOptions), Encoding.UTF8, "application/json");
        var response = await _http.PostAsync(endpointUri(url), content);
        // The body is read as a string first, so its emptiness can be tested without relying on a
        // Content-Length header.
        var json = await response.Content.ReadAsStringAsync();
        return string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<TResponse>(json, s_jsonOptions);
    }

    private Uri endpointUri(string url)
    {
        // With a base ending in "api/", "appointment/1" becomes ".../api/appointment/1"; if the
        // base has no trailing slash, its last segment is replaced, and a url starting with "/"
        // replaces the whole base path.
        return (_http.BaseAddress == null ? new Uri(url) : new Uri(_http.BaseAddress, url));
    }
    
    /// <summary>
    /// Trims before escaping, so " a b " becomes "a%20b".
    /// </summary>
    private static string PathSegment(string value) =>
        Uri.EscapeDataString(value.Trim());
}
