using System.Collections.Concurrent;
using System.Globalization;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using RestSharp;
using Galtaro.Api.Client.EventArgs;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Infrastructure;

public class GaltaroClient : IGaltaroClient, IAuthenticatedWebClient
{
    private readonly RestClient _restClient;
    private readonly ILogger<GaltaroClient> _logger;
    private string _authToken;
    private string _refreshToken;
    private GaltaroTenant? _galtaroTenant;
    private string _tenantKey;
    private string _username;

    // A dedicated HttpClient for streamed POSTs. Built lazily once BaseUrl is
    // known. Timeout = InfiniteTimeSpan so a response body isn't killed
    // mid-stream; cancellation via CT is the only terminator.
    private System.Net.Http.HttpClient? _streamingHttp;

    public event EventHandler<TokensRefreshedEventArgs>? TokensRefreshed;

    protected virtual void OnTokensRefreshed(AuthResultDto authResultDto)
    {
        var e = new TokensRefreshedEventArgs(_tenantKey, _username, authResultDto);
        TokensRefreshed?.Invoke(this, e);
    }

    public event EventHandler? TokensExpired;

    protected virtual void OnTokensExpired() => TokensExpired?.Invoke(this, System.EventArgs.Empty);

    public GaltaroClient(ILogger<GaltaroClient> logger, RestClient restClient)
    {
        _logger = logger;
        _restClient = restClient;
        // The tenant is never null after construction. It starts with an empty key until a login
        // or InitializeAsync replaces it.
        _galtaroTenant = new GaltaroTenant(this, string.Empty);

        _authToken = string.Empty;
        _refreshToken = string.Empty;
        _tenantKey = string.Empty;
        _username = string.Empty;
    }

    public GaltaroTenant? GaltaroTenant => _galtaroTenant;
    public string? AuthToken => _authToken;
    public string? UserName => _username;

    /// <summary>
    /// API key for the consumer-action login flow.
    /// Injected at host startup from Authentication:ConsumerActionApiKey, because the client library cannot reference application config. Used by LoginConsumerActionAsync to gate the /auth/loginconsumeraction endpoint.
    /// </summary>
    public string? ConsumerActionApiKey { get; set; }

    private void ThrowIfNoToken()
    {
        if (string.IsNullOrWhiteSpace(_authToken))
        {
            throw new NotAuthenticatedException();
        }
    }

    public async Task InitializeAsync(
        string authToken,
        string refreshToken,
        string tenantKey,
        string userName)
    {
        // Sets the session without contacting the server. The tokens are trusted as given until a
        // 401 forces a refresh.
        _authToken = authToken;
        _refreshToken = refreshToken;
        _tenantKey = tenantKey;
        _username = userName;

        _galtaroTenant = new GaltaroTenant(this, _tenantKey);
        await Task.CompletedTask; // Future-proofing
    }

    public void ClearTokens()
    {
        _authToken = string.Empty;
        _refreshToken = string.Empty;
        _tenantKey = string.Empty;
        _username = string.Empty;
        // A new tenant with an empty key is built, matching the constructor's state, so
        // GaltaroTenant stays non-null after sign-out.
        _galtaroTenant = new GaltaroTenant(this, string.Empty); // Clear tenant too
    }

    public async Task<RestResponse<TResponse>> ExecuteWithAuthAsync<TResponse>(RestRequest request)
    {
        // Fails fast with NotAuthenticatedException before any network call when there is no
        // session.
        ThrowIfNoToken();

        // Remember exactly which token we sent so concurrent callers can detect
        // that another thread has already refreshed before we do.
        var tokenThatFailed = _authToken;
        request.AddHeader("Authorization", "bearer " + tokenThatFailed);
        var response = await _restClient.ExecuteAsync<TResponse>(request);

        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            // A 401 triggers at most one refresh and one retry. If the retry also gets a 401, that
            // response is returned as is.
            var refreshed = await RefreshTokensSingleFlightAsync(tokenThatFailed);

            // null = the refresh produced no tokens: don't wipe the session here,
            // report no response to the caller.
            if (refreshed is null)
                return null!;

            // If Result is true, add the new Bearer token to the request and retry
            if (refreshed.Value)
            {
                // AddOrUpdateParameter replaces the header added before the first send. With
                // AddHeader the retried request could carry the stale bearer alongside the new
                // one.
                request.AddOrUpdateParameter("Authorization", "bearer " + _authToken, ParameterType.HttpHeader);
                response = await _restClient.ExecuteAsync<TResponse>(request);
            }
        }

        // When the refresh reports false, the original 401 response comes back unchanged and the
        // caller's failure check turns it into an exception.
        return response;
    }

    public async Task<RestResponse> ExecuteWithAuthAsync(RestRequest request)
    {
        ThrowIfNoToken();

        // Same capture-then-compare rule as the generic overload, so concurrent refreshes stay
        // single-flight.
        var tokenThatFailed = _authToken;
        request.AddHeader("Authorization", "bearer " + tokenThatFailed);
        var response = await _restClient.ExecuteAsync(request);

        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            var refreshed = await RefreshTokensSingleFlightAsync(tokenThatFailed);

            // null = the refresh produced no tokens: keep the session, report no response.
            if (refreshed is null)
                return null!;

            if (refreshed.Value)
            {
                // Replaces the first bearer header rather than adding a second one.
                request.AddOrUpdateParameter("Authorization", "bearer " + _authToken, ParameterType.HttpHeader);
                response = await _restClient.ExecuteAsync(request);
            }
        }

        return response;
    }

    // Dedicated HTTP call for SSE streams so the transport isn't constrained
    // by RestSharp's buffered execution model.
    //
    // The 401-retry pattern is the SAME single-flight refresh as the rest of
    // this client (the refresh + retry logic is replicated inline).
    public async Task<System.Net.Http.HttpResponseMessage> PostStreamingAsync(
        string relativeUrl, Func<System.Net.Http.HttpContent> createContent, CancellationToken ct)
    {
        ThrowIfNoToken();
        // Created on first use and then reused for every stream. BaseAddress and the infinite
        // timeout are fixed at creation time.
        _streamingHttp ??= new System.Net.Http.HttpClient
        {
            BaseAddress = _restClient.Options.BaseUrl,
            // Infinite for the stream body — never kill an SSE stream mid-read by
            // a timeout; CT cancellation is the only terminator.
            Timeout = System.Threading.Timeout.InfiniteTimeSpan,
        };

        // Captured before the first send so the single-flight refresh can detect a refresh done by
        // another caller.
        var tokenThatFailed = _authToken;

        // The content comes from a factory — each call gets a fresh body, so
        // the 401-retry path can re-create it without reading a consumed stream.
        Task<System.Net.Http.HttpResponseMessage> SendWithToken(string bearer)
        {
            var message = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, relativeUrl)
            {
                Content = createContent(),
                // Accept header asks the server for an SSE stream.
                Headers =
                {
                    Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", bearer),
                    Accept = { new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("text/event-stream") },
                },
            };

            // Wasm-only: request the native streaming response instead of the
            // browser's default full buffering. No-op on desktop.
            message.Options.Set(new System.Net.Http.HttpRequestOptionsKey<bool>("WebAssemblyEnableStreamingResponse"), true);

            // ResponseHeadersRead so the body STREAMS as it arrives — without it
            // the client buffers the entire response before the caller sees a byte.
            return _streamingHttp!.SendAsync(message, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, ct);
        }

        var response = await SendWithToken(tokenThatFailed);

        if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
        {
            // The 401 response is disposed before retrying so its connection and buffers aren't
            // held while the refresh runs.
            response.Dispose(); // body isn't usable; refresh + retry
            var refreshed = await RefreshTokensSingleFlightAsync(tokenThatFailed);
            // Unlike ExecuteWithAuthAsync, which returns null or the 401, a failed refresh here
            // throws NotAuthenticatedException, because a stream caller has no response to
            // inspect.
            if (refreshed is null or false)
            {
                throw new NotAuthenticatedException();
            }
            // Sent with the token current after the refresh, which may have come from another
            // caller's refresh. The retry happens only once.
            response = await SendWithToken(_authToken!);
        }

        return response;
    }

    /// <summary>
    /// Single-flight token refresh, mirroring <see cref="ExecuteWithAuthAsync"/>:
    /// when the token no longer matches the one the caller sent, another thread
    /// already refreshed — just report success so the caller retries with the new
    /// token instead of hammering the refresh endpoint.
    /// </summary>
    private async Task<bool?> RefreshTokensSingleFlightAsync(string tokenThatFailed)
    {
        // Only one refresh runs at a time. Callers that got a 401 queue here, so a burst of
        // expired requests makes at most one call to the refresh endpoint per token.
        await _refreshLock.WaitAsync();
        try
        {
            // The token changed while this caller waited, so another caller has already refreshed.
            // Report success so the caller retries with the current token instead of spending the
            // refresh token a second time.
            if (_authToken != tokenThatFailed)
                return true;

            var res = await RefreshTokensAsync(new RefreshTokenRequestDto { AuthToken = _authToken, RefreshToken = _refreshToken });
            // Null when RefreshTokensAsync returned no tokens, whether the failure was transient
            // or a rejection that has already raised TokensExpired. Otherwise the refreshed DTO's
            // Result decides whether the caller retries.
            return res?.Result;
        }
        finally
        {
            _refreshLock.Release();
        }
    }

    private readonly SemaphoreSlim _refreshLock = new(1, 1);

    /// <summary>
    /// Static, so a compiled parser is shared by all client instances and built once per
    /// query-object type. GetOrAdd may run CreateParameterParser more than once under a race, but
    /// only one result is stored.
    /// </summary>
    private static ConcurrentDictionary<Type, Func<object, List<Tuple<string, object>>>> queryParameterParsers = new();


    private void PopulateQueryParameters(RestRequest request, object? queryParameters)
    {
        if (queryParameters == null) return;

        // IDictionary<string, object?> is checked first. A Dictionary<string, string?> does not
        // match it, because generic interfaces are invariant, so it falls to the next branch
        // instead.
        if (queryParameters is IDictionary<string, object?> dictionary)
        {
            foreach (var kvp in dictionary)
            {
                // Null values are skipped entirely, so the key is omitted rather than sent empty.
                if (kvp.Value != null)
                {
                    // A string is itself an IEnumerable of chars, so it is excluded here or it
                    // would be split into single characters. Collections are joined with commas,
                    // e.g. [3, null, 7] becomes "3,7". An empty collection still adds the key with
                    // an empty value.
                    if (kvp.Value is System.Collections.IEnumerable enumerable and not string)
                    {
                        var list = new List<string>();
                        foreach (var item in enumerable)
                        {
                            if (item != null) list.Add(Uri.EscapeDataString(FormatQueryParameterValue(item)));
                        }
                        var joined = string.Join(",", list);
                        // Each item is escaped above and the joining commas are kept as they
                        // are, so encode: false adds the list without escaping it a second time.
                        request.AddQueryParameter(kvp.Key, joined, encode: false);
                    }
                    else
                    {
                        request.AddQueryParameter(kvp.Key, FormatQueryParameterValue(kvp.Value));
                    }
                }
            }
        }
        else if (queryParameters is IDictionary<string, string?> stringDictionary)
        {
            foreach (var kvp in stringDictionary)
            {
                // Null entries are dropped, and the other values are passed through without
                // formatting, only escaped.
                if (kvp.Value != null)
                {
                    request.AddQueryParameter(kvp.Key, kvp.Value);
                }
            }
        }
        else
        {
            // For arbitrary objects, each public property becomes a name/value pair. Nulls,
            // collections and formatting follow the same rules as the dictionary branch.
            var parser = queryParameterParsers.GetOrAdd(queryParameters.GetType(), CreateParameterParser);
            foreach (var param in parser(queryParameters))
            {
                if (param.Item2 != null)
                {
                    if (param.Item2 is System.Collections.IEnumerable enumerable and not string)
                    {
                        var list = new List<string>();
                        foreach (var item in enumerable)
                        {
                            if (item != null) list.Add(Uri.EscapeDataString(FormatQueryParameterValue(item)));
                        }
                        var joined = string.Join(",", list);
                        request.AddQueryParameter(param.Item1, joined, encode: false);
                    }
                    else
                    {
                        request.AddQueryParameter(param.Item1, FormatQueryParameterValue(param.Item2));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Formats with the invariant culture so the query doesn't change with the user's locale. For
    /// example, 1.5 is written "1.5", never "1,5". DateOnly uses yyyy-MM-dd. DateTime and
    /// DateTimeOffset use the round-trip "o" format, which keeps the fraction of a second and the
    /// offset or kind.
    /// </summary>
    private static string FormatQueryParameterValue(object? value)
    {
        if (value == null)
        {
            return string.Empty;
        }

        // DateOnly is tested before the general Convert.ToString fallback, which would otherwise
        // use a default date format.
        if (value is DateOnly dateOnlyValue)
        {
            return dateOnlyValue.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        if (value is DateTime dateTimeValue)
        {
            return dateTimeValue.ToString("o", CultureInfo.InvariantCulture);
        }

        if (value is DateTimeOffset dateTimeOffsetValue)
        {
            return dateTimeOffsetValue.ToString("o", CultureInfo.InvariantCulture);
        }

        return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
    }

    /// <summary>
    /// Builds and compiles input =&gt; new List { Tuple(propName, (object)((T)input).Prop), ... }
    /// once per type. This avoids reflection on every request. Value-type properties are boxed by
    /// the Convert to object.
    /// </summary>
    private Func<object, List<Tuple<string, object>>> CreateParameterParser(Type containerType)
    {
        ParameterExpression parameter = Expression.Parameter(typeof(object), "input");

        UnaryExpression castExpression = Expression.Convert(parameter, containerType);

        // Initialize a List<Tuple<string, object>>
        var listInit = Expression.New(typeof(List<Tuple<string, object>>));

        var props = containerType.GetProperties();
        IEnumerable<NewExpression> tupleExpressions = from p in props
                                                      let propertyAccess = Expression.Property(castExpression, p.GetGetMethod() ?? throw new InvalidOperationException($"Property '{p.Name}' does not have a getter."))
                                                      let nameConstant = Expression.Constant(p.Name)
                                                      let propertyValue = Expression.Convert(propertyAccess, typeof(object))
                                                      select
                                                          Expression.New(
                                                              typeof(Tuple<string, object>).GetConstructor([typeof(string), typeof(object)]) ?? throw new InvalidOperationException("Tuple<string, object> constructor not found."),
                                                                  nameConstant,
                                                                  propertyValue
                                                          );

        var tupleList = Expression.ListInit(listInit, tupleExpressions);

        return Expression.Lambda<Func<object, List<Tuple<string, object>>>>(tupleList, parameter).Compile();
    }

    private RestResponse<TResponse> ThrowForFailedResponse<TResponse>(RestResponse<TResponse> response)
    {
        ThrowForFailedResponseInternal(response);
        return response;
    }

    /// <summary>
    /// Checked in order. An exception with a body gives the parsed server message. An exception
    /// alone is wrapped. Then come RestSharp's error message and the status line, and "Unknown
    /// error" last. StatusCode is always set, and it is 0 when no HTTP response arrived.
    /// </summary>
    private void ThrowForFailedResponseInternal(RestResponse response)
    {
        if (response.IsSuccessful)
        {
            return;
        }

        int statusCode = (int)response.StatusCode;

        // ResponseContent is kept only on this branch, so callers can inspect the raw body of a
        // failed request.
        if (response.ErrorException != null && !string.IsNullOrEmpty(response.Content))
        {
            var errorMessage = ExtractErrorMessage(response.Content);
            throw new GaltaroClientException(errorMessage, response.ErrorException)
            {
                StatusCode = statusCode,
                ResponseContent = response.Content
            };
        }
        else if (response.ErrorException != null)
        {
            throw new GaltaroClientException(response.ErrorException)
            {
                StatusCode = statusCode
            };
        }
        else if (!string.IsNullOrWhiteSpace(response.ErrorMessage))
        {
            throw new GaltaroClientException(response.ErrorMessage)
            {
                StatusCode = statusCode
            };
        }
        else if (!string.IsNullOrWhiteSpace(response.StatusDescription))
        {
            throw new GaltaroClientException($"The server responded with an unexpected status: {statusCode} - {response.StatusDescription}")
            {
                StatusCode = statusCode
            };
        }
        else
        {
            throw new GaltaroClientException("Unknown error")
            {
                StatusCode = statusCode
            };
        }
    }

    // ASP.NET error responses are ProblemDetails/ValidationProblem JSON
    // ({type,title,status,detail,errors,...}). Surface {detail}, then flattened
    // validation {errors}, then {title}; fall back to raw body for non-JSON.
    private static string ExtractErrorMessage(string content)
    {
        // Bodies that don't start with a quote or a brace are returned raw without attempting a
        // parse. This covers HTML error pages and plain text.
        var trimmed = content?.Trim() ?? string.Empty;
        if (trimmed.Length == 0 || (trimmed[0] != '"' && trimmed[0] != '{'))
            return content!;

        try
        {
            using var doc = JsonDocument.Parse(trimmed);
            var root = doc.RootElement;

            // A bare JSON string body is unwrapped, e.g. "\"Not found\"" becomes Not found.
            if (root.ValueKind == JsonValueKind.String)
                return root.GetString() ?? content!;

            if (root.ValueKind == JsonValueKind.Object)
            {
                if (root.TryGetProperty("detail", out var detail) && detail.ValueKind == JsonValueKind.String)
                {
                    var d = detail.GetString();
                    if (!string.IsNullOrWhiteSpace(d)) return d!;
                }

                // Validation errors are flattened in property order and joined with " · ". For
                // example, {"errors":{"Name":["Required"],"Age":["Too low"]}} gives "Required ·
                // Too low". A "detail" that isn't blank takes precedence.
                if (root.TryGetProperty("errors", out var errors))
                {
                    var messages = new List<string>();
                    if (errors.ValueKind == JsonValueKind.Array)
                    {
                        CollectStrings(errors, messages);
                    }
                    else if (errors.ValueKind == JsonValueKind.Object)
                    {
                        foreach (var prop in errors.EnumerateObject())
                            CollectStrings(prop.Value, messages);
                    }
                    if (messages.Count > 0)
                        return string.Join(" · ", messages);
                }

                // Checked in this order, and only when detail and errors gave nothing. "message"
                // and "error" cover JSON bodies that aren't ProblemDetails.
                foreach (var key in new[] { "title", "message", "error" })
                {
                    if (root.TryGetProperty(key, out var v) && v.ValueKind == JsonValueKind.String)
                    {
                        var s = v.GetString();
                        if (!string.IsNullOrWhiteSpace(s)) return s!;
                    }
                }
            }
        }
        catch (JsonException)
        {
            // Content isn't valid JSON — fall back to raw
        }

        return content!;
    }

    /// <summary>
    /// Reads one level only: a string, or an array of strings. Nested objects and non-string items
    /// are ignored, and blank strings are dropped.
    /// </summary>
    private static void CollectStrings(JsonElement element, List<string> into)
    {
        if (element.ValueKind == JsonValueKind.String)
        {
            var s = element.GetString();
            if (!string.IsNullOrWhiteSpace(s)) into.Add(s!);
            return;
        }

        if (element.ValueKind != JsonValueKind.Array) return;

        foreach (var item in element.EnumerateArray())
        {
            if (item.ValueKind == JsonValueKind.String)
            {
                var s = item.GetString();
                if (!string.IsNullOrWhiteSpace(s)) into.Add(s!);
            }
        }
    }

    async Task<TResponse> IAuthenticatedWebClient.GetAsync<TResponse>(string relativeUrl, object? queryParameters, TimeSpan? timeout)
    {
        var request = new RestRequest(relativeUrl, Method.Get);
        if (timeout.HasValue) request.Timeout = timeout.Value;
        PopulateQueryParameters(request, queryParameters);
        var response = await this.ExecuteWithAuthAsync<TResponse>(request);
        // Null means the 401 refresh produced no tokens. It is reported as a client exception
        // rather than a null result.
        if (response == null) throw new GaltaroClientException("No response from server.");
        return this.ThrowForFailedResponse<TResponse>(response).Data;
    }

    // Conditional GET. On 304 the body is ignored and the bool is what callers
    // branch on. ThrowForFailedResponse would otherwise mark 304 as unsuccessful.
    async Task<(TResponse Body, bool NotModified)> IAuthenticatedWebClient.GetAllowNotModifiedAsync<TResponse>(string relativeUrl, object? queryParameters)
    {
        var request = new RestRequest(relativeUrl, Method.Get);
        PopulateQueryParameters(request, queryParameters);
        var response = await this.ExecuteWithAuthAsync<TResponse>(request);
        if (response == null) throw new GaltaroClientException("No response from server.");

        if (response.StatusCode == HttpStatusCode.NotModified)
            return (default!, true);

        var value = this.ThrowForFailedResponse<TResponse>(response).Data;
        return (value, false);
    }

    async Task<TResponse> IAuthenticatedWebClient.PutAsync<TResponse>(string relativeUrl, object? request)
    {
        var req = new RestRequest(relativeUrl, Method.Put);
        if (request != null)
        {
            req.AddJsonBody(request);
        }
        var response = await this.ExecuteWithAuthAsync<TResponse>(req);
        if (response == null) throw new GaltaroClientException("No response from server.");
        return this.ThrowForFailedResponse<TResponse>(response).Data;
    }

    async Task<TResponse> IAuthenticatedWebClient.PostAsync<TResponse>(string relativeUrl, object? request, TimeSpan? timeout)
    {
        var req = new RestRequest(relativeUrl, Method.Post);
        if (timeout.HasValue) req.Timeout = timeout.Value;
        if (request != null)
        {
            req.AddJsonBody(request);
        }
        var response = await this.ExecuteWithAuthAsync<TResponse>(req);
        if (response == null) throw new GaltaroClientException("No response from server.");
        return this.ThrowForFailedResponse<TResponse>(response).Data;
    }

    async Task<TResponse> IAuthenticatedWebClient.PatchAsync<TResponse>(string relativeUrl, object? request)
    {
        var req = new RestRequest(relativeUrl, Method.Patch);
        if (request != null)
        {
            req.AddJsonBody(request);
        }
        var response = await this.ExecuteWithAuthAsync<TResponse>(req);
        if (response == null) throw new GaltaroClientException("No response from server.");
        return this.ThrowForFailedResponse<TResponse>(response).Data;
    }

    async Task IAuthenticatedWebClient.PatchAsync(string relativeUrl, object? request)
    {
        var req = new RestRequest(relativeUrl, Method.Patch);
        if (request != null)
        {
            req.AddJsonBody(request);
        }
        var response = await this.ExecuteWithAuthAsync(req);
        if (response == null) throw new GaltaroClientException("No response from server.");
        this.ThrowForFailedResponseInternal(response);
    }

    async Task<TResponse> IAuthenticatedWebClient.DeleteAsync<TResponse>(string relativeUrl, object? queryParameters)
    {
        var request = new RestRequest(relativeUrl, Method.Delete);
        PopulateQueryParameters(request, queryParameters);
        var response = await this.ExecuteWithAuthAsync<TResponse>(request);
        if (response == null) throw new GaltaroClientException("No response from server.");
        return this.ThrowForFailedResponse<TResponse>(response).Data;
    }

    async Task<TResponse> IAuthenticatedWebClient.PostFileAsync<TResponse>(
        string relativeUrl,
        string fileFieldName,
        string fileName,
        byte[] content,
        string contentType,
        IReadOnlyDictionary<string, string>? formFields)
    {
        var request = new RestRequest(relativeUrl, Method.Post);

        // Force multipart/form-data so the file and form fields travel together.
        request.AlwaysMultipartFormData = true;

        if (formFields != null)
        {
            foreach (var field in formFields)
            {
                // Form fields are added before the file. They travel as plain multipart parts
                // alongside it.
                request.AddParameter(field.Key, field.Value, ParameterType.GetOrPost);
            }
        }

        request.AddFile(fileFieldName, content, fileName, contentType);
        var response = await this.ExecuteWithAuthAsync<TResponse>(request);
        if (response == null) throw new GaltaroClientException("No response from server.");
        return this.ThrowForFailedResponse<TResponse>(response).Data;
    }

    // Sibling of PostFileAsync using Method.Put. Supports optional form fields
    // for carrying metadata alongside the file bytes.
    async Task<TResponse> IAuthenticatedWebClient.PutFileAsync<TResponse>(
        string relativeUrl,
        string fileFieldName,
        string fileName,
        byte[] content,
        string contentType,
        IReadOnlyDictionary<string, string>? formFields)
    {
        var request = new RestRequest(relativeUrl, Method.Put);

        // Force multipart on — see PostFileAsync above.
        request.AlwaysMultipartFormData = true;

        if (formFields != null)
        {
            foreach (var field in formFields)
            {
                request.AddParameter(field.Key, field.Value, ParameterType.GetOrPost);
            }
        }

        request.AddFile(fileFieldName, content, fileName, contentType);
        var response = await this.ExecuteWithAuthAsync<TResponse>(request);
        if (response == null) throw new GaltaroClientException("No response from server.");
        return this.ThrowForFailedResponse<TResponse>(response).Data;
    }

    async Task IAuthenticatedWebClient.PostAsync(string relativeUrl, object? request)
    {
        var req = new RestRequest(relativeUrl, Method.Post);
        if (request != null) req.AddJsonBody(request);

        var response = await this.ExecuteWithAuthAsync(req);
        if (response == null) throw new GaltaroClientException("No response from server.");
        this.ThrowForFailedResponseInternal(response);
    }

    async Task IAuthenticatedWebClient.PutAsync(string relativeUrl, object? request)
    {
        var req = new RestRequest(relativeUrl, Method.Put);
        if (request != null) req.AddJsonBody(request);

        var response = await this.ExecuteWithAuthAsync(req);
        if (response == null) throw new GaltaroClientException("No response from server.");
        this.ThrowForFailedResponseInternal(response);
    }

    async Task IAuthenticatedWebClient.DeleteAsync(string relativeUrl, object? queryParameters)
    {
        var req = new RestRequest(relativeUrl, Method.Delete);
        // PopulateQueryParameters already ignores null, so this guard only skips the call.
        if (queryParameters != null)
        {
            PopulateQueryParameters(req, queryParameters);
        }

        var response = await this.ExecuteWithAuthAsync(req);
        if (response == null) throw new GaltaroClientException("No response from server.");
        this.ThrowForFailedResponseInternal(response);
    }

    #region Public specific IGaltaroClient members
    public async Task<LoginResultDto> LoginAsync(LoginRequestDto loginRequestDto)
    {
        try
        {
            var request = new RestRequest("auth/login")
                .AddJsonBody(loginRequestDto);

            var response = await _restClient.ExecutePostAsync<LoginResultDto>(request);

            // The session changes only on a successful login with a body. All the other paths
            // below leave the tokens as they were.
            if (response.IsSuccessful && response.Data != null)
            {
                var data = response.Data;
                _authToken = data.Tokens.AuthToken;
                _refreshToken = data.Tokens.RefreshToken;
                // The tenant key comes from the server first, then from the request, and an empty
                // string keeps the field non-null.
                _tenantKey = data.TenantKey ?? loginRequestDto.TenantKey ?? string.Empty;
                _username = loginRequestDto.Email;

                _galtaroTenant = new GaltaroTenant(this, _tenantKey);

                return data;
            }

            // The PasswordSetupRequired + SignInMoved branches below are NOT errors
            // as such: the former means "we've sent a set-up link" and the latter
            // means the sign-in method has moved. Returning them as Status-tagged
            // DTOs gives the UI a typed branch point without string matching.
            if (response.StatusCode == HttpStatusCode.Forbidden
                && !string.IsNullOrWhiteSpace(response.Content))
            {
                try
                {
                    using var doc = System.Text.Json.JsonDocument.Parse(response.Content!);
                    var root = doc.RootElement;

                    var code = root.TryGetProperty("code", out var codeProp) ? codeProp.GetString() : null;

                    if (string.Equals(code, "PasswordSetupRequired", StringComparison.OrdinalIgnoreCase))
                    {
                        var message = root.TryGetProperty("message", out var msgProp) ? msgProp.GetString() : null;
                        // A missing or non-boolean linkAlreadySent property counts as false.
                        var linkAlreadySent = root.TryGetProperty("linkAlreadySent", out var laProp) && laProp.ValueKind == System.Text.Json.JsonValueKind.True;
                        var tenantKeyResp = root.TryGetProperty("tenantKey", out var tkProp) ? tkProp.GetString() : null;

                        return new LoginResultDto
                        {
                            UserName = loginRequestDto.Email,
                            TenantKey = tenantKeyResp,
                            Status = LoginStatusEnum.AccountSetupLinkSent,
                            Code = code,
                            Message = message ?? "We've emailed you a link to set up your password.",
                            SetupLinkAlreadySent = linkAlreadySent,
                        };
                    }

                    if (string.Equals(code, "SignInMoved", StringComparison.OrdinalIgnoreCase))
                    {
                        var message = root.TryGetProperty("message", out var msgProp) ? msgProp.GetString() : null;
                        var tenantKeyResp = root.TryGetProperty("tenantKey", out var tkProp) ? tkProp.GetString() : null;

                        return new LoginResultDto
                        {
                            UserName = loginRequestDto.Email,
                            TenantKey = tenantKeyResp,
                            Status = LoginStatusEnum.SignInMethodMoved,
                            Code = code,
                            Message = message ?? "Your sign-in now uses your Galtaro account password. Enter your previous Galtaro password, or choose Forgot password to set a new one.",
                        };
                    }
                }
                catch
                {
                    // Body wasn't valid JSON or didn't match the shape — fall through
                    // to the generic error path so the UI still shows something sensible.
                }
            }

            // No HTTP response at all (status 0) means the client never reached the
            // server. That's a connectivity failure, not bad credentials — so say that
            // rather than the generic "check your credentials".
            if ((int)response.StatusCode == 0)
            {
                var detail = response.ErrorException?.Message;
                throw new Exception(string.IsNullOrEmpty(detail)
                    ? "Can't reach the server. Check your connection and try again."
                    : $"Can't reach the server. ({detail})");
            }

            // Surface the server's own message rather than a generic string.
            // The body is a JSON-encoded string, so decode it.
            // We log only the body LENGTH — never the body text — because it can echo back the submitted
            // email and the resolved tenant key.
            if (!string.IsNullOrWhiteSpace(response.Content))
            {
                string? serverMessage = null;
                // A body that isn't a JSON string is left undecoded and falls through to the
                // generic credentials message.
                try { serverMessage = System.Text.Json.JsonSerializer.Deserialize<string>(response.Content!); }
                catch { /* not a JSON string — fall back to the generic message */ }

                if (!string.IsNullOrWhiteSpace(serverMessage))
                    throw new Exception(serverMessage);

                // The length is logged instead of the body, because the body can echo the
                // submitted email and tenant key.
                _logger.LogWarning("Login returned an unrecognized {Status} body ({Length} bytes).", (int)response.StatusCode, response.Content!.Length);
            }

            throw new Exception("Sign in failed. Please check your credentials and try again.");
        }
        catch (Exception ex)
        {
            // Every failure, including the messages thrown above, is logged here and rethrown
            // unchanged.
            _logger.LogError(ex, "An exception was encountered while logging in with GaltaroClient");
            throw;
        }
    }

    /// <summary>
    /// Ask the server to email a password-reset link. Anonymous, enumeration-safe:
    /// failures are suppressed, so the caller shows a generic success message
    /// whether or not the email matches an account.
    /// </summary>
    public async Task RequestPasswordResetAsync(PasswordResetRequestDto request)
    {
        try
        {
            var req = new RestRequest("account/password-reset/request")
                .AddJsonBody(request);

            // The response status isn't examined either. Success and failure look the same to the
            // caller.
            await _restClient.ExecutePostAsync(req);
        }
        catch (Exception ex)
        {
            // The CALL can still fail, e.g. on a network hiccup. The caller MUST still show the
            // generic "if that account exists…" success, because a client-side error here must
            // not reveal whether the email is registered.
            _logger.LogWarning(ex, "RequestPasswordResetAsync failed; suppressing for enumeration safety.");
        }
    }

    
    public async Task<LoginConsumerActionResultDto> LoginConsumerActionAsync(LoginConsumerActionRequestDto loginAction)
    {
        try
        {
            var request = new RestRequest();
            request.AddJsonBody(loginAction);
            request.Resource = "auth/loginconsumeraction";

            // The endpoint is gated by an API key, which must ride in this header.
            request.AddHeader("X-Api-Key", ConsumerActionApiKey
                ?? throw new InvalidOperationException("ConsumerActionApiKey is not configured. Set Authentication:ConsumerActionApiKey in the host app config (fe13-c01)."));

            // Executing POST with the endpoint path as resource
            var response = await _restClient.ExecutePostAsync<LoginConsumerActionResultDto>(request);

            // Check for HTTP 400 Bad Request
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                // Uses the server's message when the body is a JSON string, and otherwise the raw
                // body or "Bad Request".
                throw new Exception(TryDeserializeString(response.Content) ?? "Bad Request");
            }

            // Check for HTTP 401 Unauthorized
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                throw new Exception(TryDeserializeString(response.Content) ?? "Unauthorized");
            }

            // Any status other than 400 or 401 that still produced a body counts as a login and
            // replaces the session.
            var data = response.Data;
            if (data != null)
            {
                _authToken = data.Tokens.AuthToken;
                _refreshToken = data.Tokens.RefreshToken;
                _tenantKey = data.TenantKey;
                _username = data.UserName;

                _galtaroTenant = new GaltaroTenant(this, _tenantKey);

                return data;
            }

            // No data: the raw body, or a fallback text, becomes the message.
            throw new Exception(response.Content ?? "Unknown login error");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An exception was encountered while logging in with GaltaroClient");
            throw;
        }
    }

    /// <summary>
    /// Refreshes the tokens once the auth token has expired.
    /// 
    /// <para>
    /// Returns the new tokens when the refresh succeeds. Returns
    /// <c>null</c> when no tokens came back (connectivity / 5xx /
    /// timeout) without touching the session. When the server rejects
    /// the refresh (400 / 401) it raises <see cref="OnTokensExpired"/>
    /// and returns <c>null</c> too.
    /// </para>
    /// </summary>
    public async Task<AuthResultDto?> RefreshTokensAsync(RefreshTokenRequestDto refreshTokenRequestDto)
    {
        try
        {
            var request = new RestRequest();
            request.AddJsonBody(refreshTokenRequestDto);
            request.Resource = "auth/refreshtoken";

            // Executing POST with the endpoint path as resource
            var response = await _restClient.ExecutePostAsync<AuthResultDto>(request);

            // The refresh token was actively rejected.
            if (response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.Unauthorized)
            {
                OnTokensExpired();
                return null;
            }

            var data = response.Data;
            if (data != null)
            {
                // Both tokens are replaced before TokensRefreshed fires, so handlers see and can
                // persist the new pair. Tenant and username don't change.
                _authToken = data.AuthToken;
                _refreshToken = data.RefreshToken;

                // Handlers run synchronously on the refreshing caller while the refresh lock is
                // held.
                OnTokensRefreshed(data);

                return data;
            }

            // 5xx / transport error / timeout — the server did NOT say the
            // refresh token is bad, so don't fire OnTokensExpired.
            _logger.LogWarning(
                "Token refresh did not succeed (treated as transient). Status={Status}, transport={Error}",
                (int)response.StatusCode,
                response.ErrorException?.Message ?? "none");

            // A transient failure leaves the current tokens, so a later request can try the
            // refresh again.
            return null;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An exception was encountered while refreshing token in GaltaroClient");
            throw;
        }
    }
    #endregion

    #region Health check

    // Calls GET /health and returns the DTO, or null on failure.
    public async Task<HealthStatusDto?> GetHealthAsync()
    {
        try
        {
            var request = new RestRequest("health", Method.Get);
            // The bearer is sent when one is present, but there is no refresh or retry on a 401.
            // Any failure, including an exception, gives null.
            if (!string.IsNullOrWhiteSpace(_authToken))
            {
                request.AddHeader("Authorization", "bearer " + _authToken);
            }

            var response = await _restClient.ExecuteAsync<HealthStatusDto>(request);
            return response.IsSuccessful ? response.Data : null;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Health check failed");
            return null;
        }
    }

    #endregion

    private static string? TryDeserializeString(string? content)
    {
        if (string.IsNullOrWhiteSpace(content)) return null;
        try
        {
            // A body that isn't a JSON string, such as HTML or plain text, comes back unchanged
            // rather than null.
            return System.Text.Json.JsonSerializer.Deserialize<string>(content);
        }
        catch
        {
            // Server returned non-JSON content (e.g. HTML error page or plain text) - return as-is
            return content;
        }
    }
}
