using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Galtaro.Common.ESignature
{
    /// <summary>
    /// Minimal client for the Documenso v1 + v2 authenticated REST APIs. It creates and
    /// distributes a signing envelope, downloads the signed copy, and signs in a portal user.
    /// </summary>
    public sealed class DocumensoClient : IDisposable
    {
        // Validation only needs to prove the token authenticates, so it uses a read-only
        // list-documents endpoint rather than a create route that could leave an orphaned
        // envelope behind.
        private const string ValidateRelativePath = "api/v1/documents?page=1&perPage=1";

        private readonly HttpClient _http;
        private readonly bool _ownsHttpClient;

        public DocumensoClient(string baseUrl, string apiKey, HttpClient? httpClient = null)
        {
            if (string.IsNullOrWhiteSpace(baseUrl))
                throw new ArgumentException("Documenso BaseUrl is required.", nameof(baseUrl));
            if (string.IsNullOrWhiteSpace(apiKey))
                throw new ArgumentException("Documenso ApiKey is required.", nameof(apiKey));

            _ownsHttpClient = httpClient == null;
            // disposeHandler is false so that disposing one client never tears down the pooled
            // handler that every other instance shares.
            _http = httpClient ?? new HttpClient(SharedHandler, disposeHandler: false) { Timeout = RequestTimeout };

            _http.BaseAddress = new Uri(baseUrl.TrimEnd('/') + "/");
            // The token goes out raw, with no scheme prefix, so the validating Add would reject or
            // reshape it.
            _http.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", apiKey);
            _http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Without this, the client would wait on a 100-continue round trip before sending
            // request bodies.
            _http.DefaultRequestHeaders.ExpectContinue = false;
        }

        // ----------------------------------------------------------------------
        // Connection validation
        // ----------------------------------------------------------------------

        /// <summary>
        /// Confirms the configured base URL + API token authenticate against this Documenso
        /// instance. Maps 401/403 to a clean "authentication failed" result instead
        /// of bubbling up raw HTTP status codes.
        /// </summary>
        public async Task<DocumensoConnectionCheck> ValidateConnectionAsync(CancellationToken ct = default)
        {
            try
            {
                using var response = await _http.GetAsync(ValidateRelativePath, ct);

                if (response.IsSuccessStatusCode)
                    return DocumensoConnectionCheck.Ok();

                // 401 and 403 both mean the token was rejected. Any other non-success status falls
                // through to the checks below.
                if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
                    return DocumensoConnectionCheck.Fail(
                        $"Documenso rejected the API token ({(int)response.StatusCode} {response.StatusCode}). " +
                        "Verify the token is correct, not expired, and belongs to this tenant's team.");

                if (response.StatusCode == HttpStatusCode.NotFound)
                    return DocumensoConnectionCheck.Fail(
                        "Documenso returned 404 for the validation endpoint. Verify the BaseUrl points at the " +
                        $"instance root and that the API path '{ValidateRelativePath}' matches the deployed version.");

                return DocumensoConnectionCheck.Fail(
                    $"Documenso returned an unexpected status ({(int)response.StatusCode} {response.StatusCode}).");
            }
            catch (Exception ex)
            {
                // This catch also covers cancellation and timeouts. They come back as a failed
                // check rather than an exception, so callers never see an
                // OperationCanceledException here.
                return DocumensoConnectionCheck.Fail($"Could not reach Documenso at the configured BaseUrl: {ex.Message}");
            }
        }

        // ----------------------------------------------------------------------
        // Documents v2 API
        // ----------------------------------------------------------------------

        /// <summary>
        /// Creates a Documenso envelope containing one PDF and one signer recipient.
        /// <para>
        /// <c>POST /api/v2/envelope/create</c> is sent as <c>multipart/form-data</c> with a
        /// <c>payload</c> JSON part (title / recipients / meta) and a <c>files</c> part holding
        /// the PDF. Returns the envelope id from the response.
        /// </para>
        /// </summary>
        public async Task<string> CreateDocumentEnvelopeAsync(
            string title,
            byte[] pdf,
            string recipientEmail,
            string recipientName,
            string externalId,
            string fileName = "document.pdf",
            CancellationToken ct = default)
        {
            // A null or zero-length array is refused before any request goes out, so the server
            // never gets an envelope with no file.
            if (pdf == null || pdf.Length == 0)
                throw new InvalidOperationException("Cannot create a Documenso envelope from an empty PDF.");

            // Exactly one signer. No distribution happens at creation; the envelope is sent
            // separately via DistributeEnvelopeAsync.
            var payload = new
            {
                title,
                type = "DOCUMENT",
                externalId,
                recipients = new[]
                {
                    new { email = recipientEmail, name = recipientName ?? recipientEmail, role = "SIGNER" }
                },
                meta = new { distributionMethod = "NONE" }
            };

            // A random GUID suffix makes it practically impossible for the boundary text to occur
            // inside the PDF bytes, which would otherwise cut the part short.
            var boundary = "----GaltaroBoundary" + Guid.NewGuid().ToString("N");
            var payloadJson = JsonSerializer.Serialize(payload);

            // Sanitize the filename for the multipart header: quotes/CR/LF in it would either
            // end the header value early or split the Content-Disposition line. Fall back to a
            // generic name if the caller's is unusable after stripping (e.g. whitespace-only).
            var safeFileName = fileName.Replace("\"", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
            // If the name was made only of quotes or line breaks, stripping leaves it empty. It
            // then falls back to the default name.
            if (string.IsNullOrWhiteSpace(safeFileName))
                safeFileName = "document.pdf";

            using var ms = new MemoryStream();
            void Write(string s) { var b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }

            Write("--" + boundary + "\r\n");
            Write("Content-Disposition: form-data; name=\"payload\"\r\n");
            Write("Content-Type: application/json\r\n\r\n");
            Write(payloadJson);
            Write("\r\n");
            Write("--" + boundary + "\r\n");
            Write($"Content-Disposition: form-data; name=\"files\"; filename=\"{safeFileName}\"\r\n");
            Write("Content-Type: application/pdf\r\n\r\n");
            // The PDF is written as raw bytes rather than through the UTF-8 helper, so binary
            // content is not altered.
            ms.Write(pdf, 0, pdf.Length);
            // The CRLF before the closing delimiter belongs to the delimiter, not to the PDF. The
            // final "--" marks the end of the multipart body.
            Write("\r\n--" + boundary + "--\r\n");

            // The whole body is buffered in memory, so request size grows with the PDF plus the
            // payload JSON.
            using var requestContent = new ByteArrayContent(ms.ToArray());
            // Set the raw header so the boundary is sent exactly as written in the body.
            requestContent.Headers.TryAddWithoutValidation("Content-Type", "multipart/form-data; boundary=" + boundary);

            // The path has no leading slash, so it resolves under the base path set in the
            // constructor.
            using var response = await _http.PostAsync("api/v2/envelope/create", requestContent, ct);
            if (!response.IsSuccessStatusCode)
            {
                // The error body is cut to 2000 characters so a large HTML error page doesn't
                // flood the exception message.
                var body = await response.Content.ReadAsStringAsync(ct);
                throw new InvalidOperationException(
                    $"Documenso envelope/create failed ({(int)response.StatusCode} {response.StatusCode}): {Truncate(body, 2000)}");
            }

            await using var stream = await response.Content.ReadAsStreamAsync(ct);
            using var doc = await JsonDocument.ParseAsync(stream, cancellationToken: ct);
            // If the response is not a JSON object, or holds no non-empty string id, this throws
            // even though the HTTP call succeeded.
            if (TryGetEnvelopeId(doc.RootElement, out var envelopeId))
                return envelopeId;

            throw new InvalidOperationException("Documenso envelope/create succeeded but no envelope id was found in the response.");
        }

        /// <summary>
        /// Distributes a v2 envelope by email to its signers, optionally with a custom
        /// subject and message.
        /// </summary>
        public async Task DistributeEnvelopeAsync(string envelopeId, string? subject = null, string? message = null, CancellationToken ct = default)
        {
            // Subject and message are only sent when at least one is given. If just one is set,
            // the other is serialized as null.
            var body = subject != null || message != null
                ? new { envelopeId, meta = new { distributionMethod = "EMAIL", subject, message } }
                : (object)new { envelopeId, meta = new { distributionMethod = "EMAIL" } };

            using var content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
            using var response = await _http.PostAsync("api/v2/envelope/distribute", content, ct);
            if (!response.IsSuccessStatusCode)
            {
                var respBody = await response.Content.ReadAsStringAsync(ct);
                throw new InvalidOperationException(
                    $"Documenso envelope/distribute failed ({(int)response.StatusCode} {response.StatusCode}): {Truncate(respBody, 500)}");
            }
        }

        /// <summary>
        /// Reads the envelope id out of a create response, tolerating a root-level
        /// <c>id</c>/<c>envelopeId</c>/<c>secondaryId</c> as well as wrapper shapes
        /// (<c>envelope.id</c>/<c>data.id</c>).
        /// </summary>
        private static bool TryGetEnvelopeId(JsonElement root, out string envelopeId)
        {
            envelopeId = string.Empty;
            if (root.ValueKind != JsonValueKind.Object)
                return false;

            // The keys are tried in this order and the first non-empty string wins, so a root "id"
            // takes priority over "secondaryId". Numeric ids are ignored.
            foreach (var prop in new[] { "id", "envelopeId", "secondaryId" })
            {
                if (root.TryGetProperty(prop, out var el) && el.ValueKind == JsonValueKind.String && el.GetString() is { Length: > 0 } v)
                {
                    envelopeId = v;
                    return true;
                }
            }

            // Wrappers are consulted only after no root-level key matched.
            foreach (var wrapper in new[] { "envelope", "data" })
            {
                if (root.TryGetProperty(wrapper, out var inner) && inner.ValueKind == JsonValueKind.Object &&
                    inner.TryGetProperty("id", out var innerId) && innerId.ValueKind == JsonValueKind.String &&
                    innerId.GetString() is { Length: > 0 } iv)
                {
                    envelopeId = iv;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Downloads the (signed) PDF for an envelope. Resolves the envelope's document id,
        /// then fetches <c>GET /api/v1/documents/{documentId}/download</c>. If that returns a
        /// JSON body with a <c>downloadUrl</c>, the file is fetched from that URL anonymously;
        /// otherwise the response body is the PDF itself. Returns <c>null</c> if a JSON
        /// response yields no downloadable file.
        /// </summary>
        public async Task<byte[]?> DownloadSignedDocumentAsync(string envelopeId, CancellationToken ct = default)
        {
            var documentId = await ResolveDocumentIdAsync(envelopeId, ct);
            // An envelope that can't be resolved is treated as an error, unlike a JSON download
            // with no URL, which returns null.
            if (documentId == null)
                throw new InvalidOperationException($"Could not resolve a document id for envelope '{envelopeId}'.");

            // documentId is an int here, so the interpolated path needs no escaping.
            using var response = await _http.GetAsync($"api/v1/documents/{documentId}/download", ct);
            if (!response.IsSuccessStatusCode)
            {
                var body = await response.Content.ReadAsStringAsync(ct);
                throw new InvalidOperationException(
                    $"Documenso document/{documentId}/download failed ({(int)response.StatusCode} {response.StatusCode}): {Truncate(body, 300)}");
            }

            // A JSON response carries a presigned URL instead of the file; fetch that URL
            // anonymously in that case.
            if (string.Equals(response.Content.Headers.ContentType?.MediaType, "application/json", StringComparison.OrdinalIgnoreCase))
            {
                await using var stream = await response.Content.ReadAsStreamAsync(ct);
                using var doc = await JsonDocument.ParseAsync(stream, cancellationToken: ct);
                if (doc.RootElement.ValueKind == JsonValueKind.Object &&
                    doc.RootElement.TryGetProperty("downloadUrl", out var urlEl) &&
                    urlEl.GetString() is { Length: > 0 } url)
                {
                    // The shared anonymous client is used so the Documenso Authorization header is
                    // never sent to the presigned URL's host.
                    using var fileResp = await PresignedClient.GetAsync(url, ct);
                    if (fileResp.IsSuccessStatusCode)
                        return await fileResp.Content.ReadAsByteArrayAsync(ct);
                }
                // A JSON body with no usable downloadUrl, or a failed fetch from that URL, yields
                // null rather than an exception.
                return null;
            }

            // Any non-JSON content type is taken to be the file bytes themselves.
            return await response.Content.ReadAsByteArrayAsync(ct);
        }

        /// <summary>
        /// Resolves a v2 <c>envelopeId</c> to its v1 document id via
        /// <c>GET /api/v2/envelope/{envelopeId}</c>, reading <c>secondaryId</c> and parsing the
        /// integer after its last underscore. Returns <c>null</c> if it doesn't resolve.
        /// </summary>
        private async Task<int?> ResolveDocumentIdAsync(string envelopeId, CancellationToken ct)
        {
            // The id is escaped because it comes from the caller or a response body and could
            // contain characters that would alter the path.
            using var response = await _http.GetAsync($"api/v2/envelope/{Uri.EscapeDataString(envelopeId)}", ct);
            if (!response.IsSuccessStatusCode)
                return null;

            await using var stream = await response.Content.ReadAsStreamAsync(ct);
            using var doc = await JsonDocument.ParseAsync(stream, cancellationToken: ct);

            if (doc.RootElement.ValueKind == JsonValueKind.Object &&
                doc.RootElement.TryGetProperty("secondaryId", out var secondaryIdEl) &&
                secondaryIdEl.GetString() is { Length: > 0 } secondaryId)
            {
                // Take everything after the last underscore rather than assuming the prefix
                // never varies.
                var parts = secondaryId.Split('_');
                // Only the segment after the last underscore is parsed, so "document_123" gives
                // 123. With no underscore the whole string must parse as an int, otherwise this
                // returns null.
                if (int.TryParse(parts[parts.Length - 1], out var parsedId))
                    return parsedId;
            }

            return null;
        }

        // ----------------------------------------------------------------------
        // Portal session login
        // ----------------------------------------------------------------------

        /// <summary>
        /// Signs in a portal user with email + password (CSRF token first, then
        /// <c>POST /api/auth/email-password/authorize</c>) and returns the resulting session
        /// cookie. Fails when no session cookie is issued, e.g. when the user has 2FA enabled.
        /// </summary>
        public static async Task<DocumensoPortalSession> LoginForPortalSessionAsync(
            string baseUrl, string email, string password, CancellationToken ct = default)
        {
            if (string.IsNullOrWhiteSpace(baseUrl))
                throw new ArgumentException("BaseUrl is required.", nameof(baseUrl));
            if (string.IsNullOrWhiteSpace(email))
                throw new ArgumentException("Email is required.", nameof(email));
            if (string.IsNullOrWhiteSpace(password))
                throw new ArgumentException("Password is required.", nameof(password));

            var root = new Uri(baseUrl.TrimEnd('/') + "/");
            var cookies = new CookieContainer();
            // Redirects are not followed, so a 3xx from authorize fails the IsSuccessStatusCode
            // check below. Cookies set on any response land in the container.
            using var handler = new HttpClientHandler { CookieContainer = cookies, UseCookies = true, AllowAutoRedirect = false };
            // This client is separate from the shared handler, so the portal cookies never leak
            // into API calls made by other instances.
            using var http = new HttpClient(handler) { BaseAddress = root };
            http.DefaultRequestHeaders.ExpectContinue = false;
            http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // The sign-in request must carry a CSRF token obtained first.
            string csrfToken;
            using (var csrfResp = await http.GetAsync("api/auth/csrf", ct))
            {
                if (!csrfResp.IsSuccessStatusCode)
                    throw new InvalidOperationException($"Documenso /api/auth/csrf failed ({(int)csrfResp.StatusCode} {csrfResp.StatusCode}).");

                await using var s = await csrfResp.Content.ReadAsStreamAsync(ct);
                using var doc = await JsonDocument.ParseAsync(s, cancellationToken: ct);
                if (doc.RootElement.ValueKind != JsonValueKind.Object || !doc.RootElement.TryGetProperty("csrfToken", out var tokenEl) ||
                    tokenEl.GetString() is not { Length: > 0 } token)
                    throw new InvalidOperationException("Documenso /api/auth/csrf did not return a csrfToken.");

                // The token is copied out before the JsonDocument is disposed, since elements
                // become unusable after that.
                csrfToken = token;
            }

            // The password is placed only in the request body and never appears in the exception
            // messages below.
            var body = JsonSerializer.Serialize(new { email, password, csrfToken });
            using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
            using (var resp = await http.PostAsync("api/auth/email-password/authorize", content, ct))
            {
                if (!resp.IsSuccessStatusCode)
                {
                    var respText = await resp.Content.ReadAsStringAsync(ct);
                    throw new InvalidOperationException(
                        $"Documenso portal login failed ({(int)resp.StatusCode} {resp.StatusCode}): {Truncate(respText, 500)}");
                }
            }

            // Matching by suffix, ignoring case, lets a prefixed cookie name still match. The
            // first match wins if several are present.
            var cookie = cookies.GetCookies(root).Cast<Cookie>().FirstOrDefault(c => c.Name.EndsWith("sessionId", StringComparison.OrdinalIgnoreCase));
            if (cookie == null)
                throw new InvalidOperationException("Documenso portal login returned no session cookie. The portal user likely has 2FA enabled " +
                                                    "(which returns a challenge instead of a session) — disable 2FA on the per-team portal user.");

            return new DocumensoPortalSession(
                cookie.Name,
                cookie.Value,
                string.IsNullOrEmpty(cookie.Domain) ? root.Host : cookie.Domain.TrimStart('.'),
                string.IsNullOrEmpty(cookie.Path) ? "/" : cookie.Path,
                cookie.Secure,
                cookie.HttpOnly,
                cookie.Expires == DateTime.MinValue ? null : new DateTimeOffset(cookie.Expires.ToUniversalTime(), TimeSpan.Zero));
        }

        /// <summary>
        /// The ellipsis is added only when text was removed. For example, a 2500-character body
        /// with max 2000 keeps 2000 characters plus "…".
        /// </summary>
        private static string Truncate(string s, int max) => s.Length <= max ? s : s.Substring(0, max) + "…";

        // Presigned download URLs are fetched with a plain, anonymous client (no Documenso
        // auth headers).
        private static readonly HttpClient PresignedClient = new HttpClient();

        // Share one pooled connection handler across every DocumensoClient instance so each
        // call doesn't pay a fresh TCP+TLS handshake. Held for the process lifetime on purpose.
        private static readonly SocketsHttpHandler SharedHandler = new SocketsHttpHandler
        {
            PooledConnectionLifetime = TimeSpan.FromMinutes(5)
        };

        /// <summary>
        /// The timeout applies only to clients this class creates. A caller-supplied HttpClient
        /// keeps its own timeout.
        /// </summary>
        private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(100);

        public void Dispose()
        {
            // A caller-supplied HttpClient is left for the caller to dispose, and the shared
            // handler is never disposed here.
            if (_ownsHttpClient)
                _http.Dispose();
        }
    }
}
