/*
 * Checks one Google Maps API key against five Google endpoints at once and reports a state, a
 * detail text and, when found, a project number for each. TestAsync builds requests for two
 * new-platform endpoints, with the key in a header, and three legacy JSON endpoints, with the key
 * in the query string, then runs all five concurrently through ProbeAsync. ProbeAsync sends each
 * request under a 10-second limit and hands the status and body to ClassifyNew or ClassifyLegacy,
 * which read the two error formats differently. Both classifiers fall back on case-insensitive
 * keyword matching, and ProjectNumberFrom extracts project numbers with a regular expression.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

using Galtaro.Common.Geography;

namespace Geography.Google
{
    /// <summary>
    /// Google Maps API Key供应方API测试器
    /// </summary>
    public sealed partial class GoogleKeyTester : IGoogleKeyTester
    {
        // 每次探测自带的硬超时：请求卡死时不能让诊断页无限等待
        private static readonly TimeSpan CallTimeout = TimeSpan.FromSeconds(10);

        // 地址查询与自动完成使用的探测地址
        private const string ProbeAddress = "1600 Amphitheatre Parkway, Mountain View, CA 94043";

        // 路线与距离计算的两端
        private const string ProbeOrigin = "Mountain View, CA";
        private const string ProbeDestination = "Palo Alto, CA";

        /// <summary>
        /// Shared client that every probe sends through; this class never disposes it.
        /// </summary>
        private readonly HttpClient _http;

        public GoogleKeyTester(HttpClient http)
        {
            _http = http;
        }

        /// <summary>
        /// 探测Google Maps平台的API供应商，并返回探测结果
        /// </summary>
        /// <param name="apiKey">Google Maps API Key</param>
        /// <param name="ct">请求取消令牌</param>
        /// <returns>探测结果</returns>
        public async Task<IReadOnlyList<GoogleApiProbe>> TestAsync(string apiKey, CancellationToken ct = default)
        {
            // Trimmed once so all five requests carry the same key, without stray whitespace from
            // a pasted value reaching the header or the query string.
            string key = apiKey.Trim();
            // Requests are passed as factories rather than built here, so each one is created
            // inside ProbeAsync's try block and disposed right after its own send.
            Func<HttpRequestMessage> places = () => PlacesRequest(key);
            Func<HttpRequestMessage> address =
                () => LegacyRequest("geocode/json", $"address={Uri.EscapeDataString(ProbeAddress)}", key);
            Func<HttpRequestMessage> route = () => RoutesRequest(key);
            Func<HttpRequestMessage> direction =
                () => LegacyRequest("directions/json", $"origin={Uri.EscapeDataString(ProbeOrigin)}&destination={Uri.EscapeDataString(ProbeDestination)}",
                                        key);
            Func<HttpRequestMessage> distance =
                () => LegacyRequest("distancematrix/json",
                                        $"origins={Uri.EscapeDataString(ProbeOrigin)}&destinations={Uri.EscapeDataString(ProbeDestination)}", key);
            // Task.WhenAll keeps argument order, so the result list is Autocomplete, FindAddress,
            // Route, RouteDirection, DistanceMatrix; the bool selects the legacy classifier for
            // the three GET endpoints. Because ProbeAsync absorbs timeouts and
            // HttpRequestException, the whole call faults only on caller cancellation or other
            // exception types.
            return await Task.WhenAll(ProbeAsync(GoogleTestedApi.AutocompleteApi, places, false, ct),
                                      ProbeAsync(GoogleTestedApi.FindAddressApi, address, true, ct),
                                      ProbeAsync(GoogleTestedApi.RouteApi, route, false, ct), ProbeAsync(GoogleTestedApi.RouteDirectionApi, direction, true, ct),
                                      ProbeAsync(GoogleTestedApi.DistanceMatrixApi, distance, true, ct));
        }

        // 单个供应商探测：超时/网络异常折叠进Unavailable，不让一个判定问题带崩整次探测
        private async Task<GoogleApiProbe> ProbeAsync(GoogleTestedApi api, Func<HttpRequestMessage> request, bool isLegacy,
                                                          CancellationToken ct)
        {
            try
            {
                // The linked source cancels either when the caller's token does or when
                // CallTimeout elapses; the catch filter below checks ct to tell the two apart.
                using var timeout = CancellationTokenSource.CreateLinkedTokenSource(ct);
                timeout.CancelAfter(CallTimeout);
                using HttpRequestMessage req = request();
                using HttpResponseMessage resp = await _http.SendAsync(req, timeout.Token);
                // The body is read under the same token, so the 10-second limit covers both the
                // send and the download of the response.
                string body = await resp.Content.ReadAsStringAsync(timeout.Token);
                return isLegacy ? ClassifyLegacy(api, resp.StatusCode, body) : ClassifyNew(api, resp.StatusCode, body);
            }
            catch (OperationCanceledException) when (!ct.IsCancellationRequested)
            {
                // Reached only when the timeout fired while ct itself was not cancelled; a
                // cancellation by the caller fails the filter and propagates out of TestAsync.
                return new GoogleApiProbe(api, GoogleApiTestState.Unavailable, "No answer from Google within 10 seconds.");
            }
            catch (HttpRequestException ex)
            {
                // Network failures surfacing as HttpRequestException become Unavailable with the
                // exception's own message as detail; other exception types are not caught here.
                return new GoogleApiProbe(api, GoogleApiTestState.Unavailable, ex.Message);
            }
        }

        // 新平台Places最小请求：Key放在X-Goog-Api-Key请求头
        private static HttpRequestMessage PlacesRequest(string key) =>
            new(HttpMethod.Post, "https://places.googleapis.com/v1/places:autocomplete")
            {
                Content = new StringContent(JsonSerializer.Serialize(
                    new { input = ProbeAddress }), Encoding.UTF8, "application/json"),
                Headers = { { "X-Goog-Api-Key", key } }
            };

        // 新平台Routes最小请求：只请求距离字段
        private static HttpRequestMessage RoutesRequest(string key) => new(HttpMethod.Post,
                                                                               "https://routes.googleapis.com/directions/v2:computeRoutes")
        {
            Content = new StringContent(
                JsonSerializer.Serialize(new
        {
            origin = new
            {
                address = ProbeOrigin
            },
            destination = new
            {
                address = ProbeDestination
            },
            travelMode = "DRIVE"
        }),
                    Encoding.UTF8, "application/json"),
            // FieldMask是Routes请求必填
            Headers = { { "X-Goog-Api-Key", key }, { "X-Goog-FieldMask", "routes.distanceMeters" } }
        };

        // 旧版JSON端点GET探测：Key作为查询参数传递
        private static HttpRequestMessage LegacyRequest(string route, string query, string key) =>
            new(HttpMethod.Get,
                $"https://maps.googleapis.com/maps/api/{route}?{query}&key={Uri.EscapeDataString(key)}");

        /// <summary>
        /// 分类新平台供应商Routes和Places的响应
        /// </summary>
        /// <param name="api">供应商</param>
        /// <param name="status">HTTP状态</param>
        /// <param name="body">响应Body</param>
        /// <returns>探测结果</returns>
        public static GoogleApiProbe ClassifyNew(GoogleTestedApi api, HttpStatusCode status, string body)
        {
            // 任何2xx都视为Key对该供应商可用
            if ((int)status is >= 200 and < 300)
            {
                // A success carries an empty detail text, whatever the body contains.
                return new GoogleApiProbe(api, GoogleApiTestState.Ok, string.Empty);
            }

            // These defaults stay empty when the body is not JSON or has no error object, which
            // sends the reason switch below to ClassifyByStatusAndMessage.
            string message = string.Empty;
            string failure = string.Empty; // error.status：大写状态标识
            string reason = string.Empty;  // error.details[*].reason：细分标识
            // Stays null until the first details entry with a consumer is seen, so the first hit
            // wins.
            string? project = null;
            try
            {
                using JsonDocument document = JsonDocument.Parse(body);
                if (document.RootElement.TryGetProperty("error", out JsonElement error))
                {
                    message = error.TryGetProperty("message", out JsonElement m) ? m.GetString() ?? string.Empty : string.Empty;
                    failure = error.TryGetProperty("status", out JsonElement s) ? s.GetString() ?? string.Empty : string.Empty;
                    if (error.TryGetProperty("details", out JsonElement details) && details.ValueKind == JsonValueKind.Array)
                    {
                        foreach (JsonElement detail in details.EnumerateArray())
                        {
                            // Only the first reason found in details is kept; later entries cannot
                            // overwrite it.
                            if (detail.TryGetProperty("reason", out JsonElement r) && string.IsNullOrEmpty(reason))
                            {
                                reason = r.GetString() ?? string.Empty;
                            }

                            // The project number is taken from details[*].metadata.consumer, e.g.
                            // a consumer of "projects/123456789" yields "123456789".
                            if (detail.TryGetProperty("metadata", out JsonElement metadata) && metadata.ValueKind == JsonValueKind.Object
                                && metadata.TryGetProperty("consumer", out JsonElement consumer) && project is null)
                            {
                                project = ProjectNumberFrom(consumer.GetString());
                            }
                        }
                    }
                }
            }
            catch (JsonException)
            {
                // A non-JSON body, such as an HTML error page, is kept as the message, cut to its
                // first 300 characters.
                message = body.Length > 300 ? body[..300] : body;
            }

            // error.message里常混着项目编号，details提取不到时从正文兜底
            project ??= ProjectNumberFrom(message);
            // With no message, the detail falls back to the HTTP code and error.status, e.g. 403
            // with PERMISSION_DENIED gives "HTTP 403 PERMISSION_DENIED", and with an empty status
            // Trim removes the trailing space to leave "HTTP 403".
            string detailText = string.IsNullOrWhiteSpace(message) ? $"HTTP {(int)status} {failure}".Trim() : message;
            // A recognized details reason is the most specific signal and decides alone; an empty
            // or unlisted reason falls through to the HTTP status and keyword checks.
            GoogleApiTestState state = reason switch
                                           {
                                               "SERVICE_DISABLED" or "ACCESS_TOKEN_SCOPE_INSUFFICIENT" => GoogleApiTestState.ApiDisabled,
                                               "BILLING_DISABLED" => GoogleApiTestState.BillingDisabled,
                                               "API_KEY_INVALID" or "API_KEY_EXPIRED" => GoogleApiTestState.ApiKeyInvalid,
                                               "API_KEY_SERVICE_BLOCKED" or "API_KEY_IOS_APP_BLOCKED" or "API_KEY_HTTP_REFERRER_BLOCKED"
                                               or "API_KEY_IP_ADDRESS_BLOCKED" or "API_KEY_ANDROID_APP_BLOCKED" => GoogleApiTestState.ApiKeyRestricted,
                                               "RATE_LIMIT_EXCEEDED" or "RESOURCE_EXHAUSTED" => GoogleApiTestState.QuotaExceeded,
                                               _ => ClassifyByStatusAndMessage(status, failure, message)
                                           };
            return new GoogleApiProbe(api, state, detailText, project);
        }

        // 缺reason细分码时的兜底：按HTTP状态、error.status与消息关键词判定
        private static GoogleApiTestState ClassifyByStatusAndMessage(HttpStatusCode status, string errorStatus, string message)
        {
            // Order matters: quota and server-error checks run before any keyword, so a 5xx whose
            // message mentions billing still counts as Unavailable.
            if (status == HttpStatusCode.TooManyRequests || errorStatus == "RESOURCE_EXHAUSTED")
            {
                return GoogleApiTestState.QuotaExceeded;
            }
            if ((int)status >= 500)
            {
                return GoogleApiTestState.Unavailable;
            }

            // Keyword checks are case-insensitive substring tests tried in this order, so a
            // message matching several, such as one naming both billing and a disabled API, takes
            // the first state.
            if (Contains(message, "billing"))
            {
                return GoogleApiTestState.BillingDisabled;
            }

            if (Contains(message, "has not been used in project") || Contains(message, "it is disabled") ||
                Contains(message, "not been enabled"))
            {
                return GoogleApiTestState.ApiDisabled;
            }

            if (Contains(message, "API key not valid") || Contains(message, "API key expired") || Contains(message, "API Key not found"))
            {
                return GoogleApiTestState.ApiKeyInvalid;
            }

            if (Contains(message, "are blocked") || Contains(message, "restriction"))
            {
                return GoogleApiTestState.ApiKeyRestricted;
            }

            // Reached when nothing matched, including a 4xx with an empty message.
            return GoogleApiTestState.Unknown;
        }

        /// <summary>
        /// 分类旧版供应商Geocoding、Directions和Distance Matrix API的响应
        /// </summary>
        /// <param name="api">供应商</param>
        /// <param name="httpStatus">HTTP状态</param>
        /// <param name="body">响应Body</param>
        /// <returns>探测结果</returns>
        public static GoogleApiProbe ClassifyLegacy(GoogleTestedApi api, HttpStatusCode httpStatus, string body)
        {
            // HTTP 429 and any 5xx are decided from the status code alone, without reading the
            // body.
            if (httpStatus == HttpStatusCode.TooManyRequests)
            {
                return new GoogleApiProbe(api, GoogleApiTestState.QuotaExceeded, "HTTP 429");
            }
            if ((int)httpStatus >= 500)
            {
                return new GoogleApiProbe(api, GoogleApiTestState.Unavailable, $"HTTP {(int)httpStatus}");
            }

            // From here the HTTP code is no longer consulted: the body's top-level status string
            // decides, so a 200 carrying REQUEST_DENIED still counts as a failure.
            string code, detail;
            try
            {
                using JsonDocument document = JsonDocument.Parse(body);
                code = document.RootElement.TryGetProperty("status", out JsonElement s) ? s.GetString() ?? string.Empty : string.Empty;
                detail = document.RootElement.TryGetProperty("error_message", out JsonElement m) ? m.GetString() ?? string.Empty : string.Empty;
            }
            catch (JsonException)
            {
                // An unparseable body gives Unknown with only the HTTP code as detail.
                return new GoogleApiProbe(api, GoogleApiTestState.Unknown, $"HTTP {(int)httpStatus}");
            }

            // e.g. code REQUEST_DENIED with error_message "The provided API key is invalid." gives
            // "REQUEST_DENIED: The provided API key is invalid."; without a message the text is
            // just the code.
            string text = string.IsNullOrWhiteSpace(detail) ? code : $"{code}: {detail}";
            // A missing status field leaves code empty, which lands in the default arm as Unknown.
            GoogleApiTestState state = code switch
                                           {
                                               // ZERO_RESULTS/NOT_FOUND同样说明请求已被受理，Key对该API可用
                                               "OK" or "ZERO_RESULTS" or "NOT_FOUND" => GoogleApiTestState.Ok,
                                               // 未开通计费时同样返回配额类状态，靠detail关键词区分
                                               "OVER_QUERY_LIMIT"
                                                   => Contains(detail, "billing") ? GoogleApiTestState.BillingDisabled : GoogleApiTestState.QuotaExceeded,
                                               "OVER_DAILY_LIMIT" => Contains(detail, "billing") ? GoogleApiTestState.BillingDisabled
                                                                         : Contains(detail, "API key is invalid") || Contains(detail, "key is missing")
                                                                             ? GoogleApiTestState.ApiKeyInvalid
                                                                             : GoogleApiTestState.QuotaExceeded,
                                               // billing判定在前，其余按消息关键词细分
                                               "REQUEST_DENIED" => Contains(detail, "billing") ? GoogleApiTestState.BillingDisabled
                                                                       : Contains(detail, "not authorized to use this API") || Contains(detail, "not activated") ||
                                                                         Contains(detail, "legacy API") || Contains(detail, "LegacyApiNotActivated")
                                                                           ? GoogleApiTestState.ApiDisabled
                                                                           : Contains(detail, "API key is invalid") || Contains(detail, "project was not found")
                                                                               ? GoogleApiTestState.ApiKeyInvalid
                                                                               : Contains(detail, "restriction") || Contains(detail, "referer") ||
                                                                                 Contains(detail, "IP address")
                                                                                   ? GoogleApiTestState.ApiKeyRestricted
                                                                                   : GoogleApiTestState.Unknown,
                                               // 服务端临时错误
                                               "UNKNOWN_ERROR" => GoogleApiTestState.Unavailable,
                                               _ => GoogleApiTestState.Unknown
                                           };
            // Ok results drop the text, and the project number is searched for only in
            // error_message, never in the status code.
            return new GoogleApiProbe(api, state, state == GoogleApiTestState.Ok ? string.Empty : text, ProjectNumberFrom(detail));
        }

        // Google返回的消息里可能出现"projects/123456789"或"project 123456789"形式的项目编号
        /// <summary>从供应商返回的错误消息里提取项目编号（Google Cloud的projectNumber，和projectId项目ID不是一回事）</summary>
        /// <param name="text">供应商返回的错误消息</param>
        /// <returns>供应商项目编号或NULL</returns>
        public static string? ProjectNumberFrom(string? text)
        {
            // Null or empty input gives null without running the pattern.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // Only the first match in the text is used; later numbers are ignored.
            Match match = ProjectNumberPattern().Match(text);
            return match.Success ? match.Groups[1].Value : null;
        }

        /// <summary>
        /// Matches "project" or "projects", then one slash or space, then at least six digits, in
        /// any letter case: "projects/123456789" yields "123456789", while "project 12345" has too
        /// few digits and yields null.
        /// </summary>
        [GeneratedRegex(@"projects?[/ ](\d{6,})", RegexOptions.IgnoreCase)]
        private static partial Regex ProjectNumberPattern();

        /// <summary>
        /// Every keyword test in both classifiers goes through this ordinal, case-insensitive
        /// search, so "Billing" and "billing" match alike.
        /// </summary>
        private static bool Contains(string text, string value) => text.Contains(value, StringComparison.OrdinalIgnoreCase);
    }
}
