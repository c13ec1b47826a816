/*
 * Wraps the inventory service's HTTP endpoints for inventory moves, physical-count sessions and
 * discrepancy resolution in typed async methods. Every call builds a path from invariant-culture
 * ids and hands it to the base class. Reads go through GetAsync, while writes serialize a request
 * with the source-generated InventoryJsonContext, send it with SendAsync and decode the reply with
 * ReadJsonAsync. Most write methods turn a missing body into an ApiRequestException.
 * IsCommittedMoveConflict is a static helper that classifies a raw RestSharp response by its
 * status and problem text.
 */
using System.Globalization;
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using RestSharp;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Requests;
using Galtaro.Data.Dto.Inventory.Responses;

namespace Galtaro.Api.Client;

/// <summary>
/// Typed client for the galtaro-inventory-api WMS endpoints.
/// Each method returns a typed DTO and throws <see cref="ApiRequestException"/> (or
/// <see cref="ApiValidationException"/> for 422 responses) when the request fails.
/// </summary>
public class InventoryApiClient : ApiClientBase
{
    /// <summary>
    /// The base URL is derived from the HttpClient's BaseAddress through
    /// BlazorWasmBaseUrl.ResolveInventoryBase rather than used directly. Because BaseAddress is
    /// read before the base constructor runs, a null http throws here.
    /// </summary>
    public InventoryApiClient(HttpClient http, ILogger<InventoryApiClient> logger, IRequestLogger requestLogger)
        : base(http, BlazorWasmBaseUrl.ResolveInventoryBase(http.BaseAddress), logger, requestLogger) { }

    // ── Inventory moves ─────────────────────────────────────────────────

    public async Task<PagedResult<InventoryMoveListItemDto>> GetInventoryMovesAsync(
        string? search, int pageNumber, int pageSize,
        CancellationToken cancellationToken = default)
    {
        // Query values are collected as strings, so each one is formatted here before the base
        // class sees it.
        var qp = new Dictionary<string, string?>();
        // A null, empty or whitespace-only search is left out entirely, so the server receives no
        // search key rather than an empty filter.
        if (!string.IsNullOrWhiteSpace(search))
            qp["search"] = search;
        // Invariant formatting keeps digits and the minus sign culture-neutral whatever the UI
        // culture is. pageNumber and pageSize are not range-checked on this side.
        qp["pageNumber"] = pageNumber.ToString(CultureInfo.InvariantCulture);
        qp["pageSize"] = pageSize.ToString(CultureInfo.InvariantCulture);
        var result = await GetAsync(
            path: "/api/v1/inventory-moves",
            jsonTypeInfo: InventoryJsonContext.Default.PagedResultInventoryMoveListItemDto,
            errorLabel: "GetInventoryMoves",
            queryParameters: qp,
            cancellationToken: cancellationToken);
        // The ! only silences the nullable warning; no null check happens here, so the
        // non-nullable return relies on GetAsync.
        return result!;
    }

    /// <summary>
    /// Unlike the list call, this returns null when GetAsync yields no DTO. Any caller-supplied
    /// query parameters are forwarded unchanged.
    /// </summary>
    public async Task<InventoryMoveInformationDto?> GetInventoryMoveAsync(
        long id, IReadOnlyDictionary<string, string?>? queryParameters = null,
        CancellationToken cancellationToken = default)
    {
        return await GetAsync(
            path: $"/api/v1/inventory-moves/{id.ToString(CultureInfo.InvariantCulture)}",
            jsonTypeInfo: InventoryJsonContext.Default.InventoryMoveInformationDto,
            errorLabel: "GetInventoryMove",
            queryParameters: queryParameters,
            cancellationToken: cancellationToken);
    }

    public async Task<InventoryMoveInformationDto> CreateInventoryMoveAsync(
        NewInventoryMoveRequestDto request, CancellationToken cancellationToken = default)
    {
        // Rejects a null request before any serialization or network work.
        ArgumentNullException.ThrowIfNull(request);
        var body = Serialize(request, InventoryJsonContext.Default.NewInventoryMoveRequestDto);
        // POST to the collection root creates the move, and the reply body is read as the full
        // move information.
        var response = await SendAsync(Method.Post, "/api/v1/inventory-moves", body, cancellationToken);
        var dto = await ReadJsonAsync(response, InventoryJsonContext.Default.InventoryMoveInformationDto, "CreateInventoryMove", cancellationToken);
        // A success with no decodable body is treated as a failure, so callers can rely on a
        // non-null DTO. The response's status code (e.g. 200 with an empty body) is kept in the
        // exception.
        if (dto is null)
            throw new ApiRequestException("CreateInventoryMove", response.StatusCode, "API returned an empty response.");
        return dto;
    }

    public async Task<InventoryMoveInformationDto> AddInventoryMoveItemAsync(
        long moveId, AddInventoryMoveItemRequestDto request, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(request);
        // Items are appended under the move's own path, and the updated move is returned.
        var path = $"/api/v1/inventory-moves/{moveId.ToString(CultureInfo.InvariantCulture)}/items";
        var body = Serialize(request, InventoryJsonContext.Default.AddInventoryMoveItemRequestDto);
        var response = await SendAsync(Method.Post, path, body, cancellationToken);
        var dto = await ReadJsonAsync(response, InventoryJsonContext.Default.InventoryMoveInformationDto, "AddInventoryMoveItem", cancellationToken);
        if (dto is null)
            throw new ApiRequestException("AddInventoryMoveItem", response.StatusCode, "API returned an empty response.");
        return dto;
    }

    public async Task<InventoryMoveInformationDto> ScanInventoryMoveItemAsync(
        long moveId, ScanInventoryMoveItemRequestDto request, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(request);
        // Scanning posts to the items/scan sub-path of the same move. The reply is the whole move,
        // not just the scanned line.
        var path = $"/api/v1/inventory-moves/{moveId.ToString(CultureInfo.InvariantCulture)}/items/scan";
        // Calls JsonSerializer.Serialize with the same source-generated type info that the
        // Serialize helper receives in the methods above.
        var body = JsonSerializer.Serialize(request, InventoryJsonContext.Default.ScanInventoryMoveItemRequestDto);
        var response = await SendAsync(Method.Post, path, body, cancellationToken);
        var dto = await ReadJsonAsync(response, InventoryJsonContext.Default.InventoryMoveInformationDto, "ScanInventoryMoveItem", cancellationToken);
        if (dto is null)
            throw new ApiRequestException("ScanInventoryMoveItem", response.StatusCode, "API returned an empty response.");
        return dto;
    }

    public async Task<InventoryMoveInformationDto> CommitInventoryMoveAsync(
        long moveId, CancellationToken cancellationToken = default)
    {
        // Committing posts to the move's commits sub-resource.
        var path = $"/api/v1/inventory-moves/{moveId.ToString(CultureInfo.InvariantCulture)}/commits";
        // The commit carries no request body; the move id in the path is the only input.
        var response = await SendAsync(Method.Post, path, body: null, cancellationToken);
        var dto = await ReadJsonAsync(response, InventoryJsonContext.Default.InventoryMoveInformationDto, "CommitInventoryMove", cancellationToken);
        if (dto is null)
            throw new ApiRequestException("CommitInventoryMove", response.StatusCode, "API returned an empty response.");
        return dto;
    }

    public async Task<List<PickListItemDto>?> GetPickListAsync(
        long moveId, CancellationToken cancellationToken = default)
    {
        // Returns null rather than throwing when GetAsync yields no list, so callers must handle
        // both null and empty.
        var path = $"/api/v1/inventory-moves/{moveId.ToString(CultureInfo.InvariantCulture)}/pick-list";
        return await GetAsync(path, InventoryJsonContext.Default.ListPickListItemDto, "GetPickList", cancellationToken: cancellationToken);
    }

    // ── Inventory physical sessions ─────────────────────────────────────

    public async Task<InventoryPhysicalSessionDto> StartInventoryPhysicalAsync(
        StartInventoryPhysicalRequestDto request, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(request);
        var body = JsonSerializer.Serialize(request, InventoryJsonContext.Default.StartInventoryPhysicalRequestDto);
        // Posting to the inventory-physicals root starts a new session, and the reply describes
        // it.
        var response = await SendAsync(Method.Post, "/api/v1/inventory-physicals", body, cancellationToken);
        var dto = await ReadJsonAsync(response, InventoryJsonContext.Default.InventoryPhysicalSessionDto, "StartInventoryPhysical", cancellationToken);
        if (dto is null)
            throw new ApiRequestException("StartInventoryPhysical", response.StatusCode, "API returned an empty response.");
        return dto;
    }

    public async Task<ScanResultDto> RecordInventoryPhysicalScanAsync(
        long sessionId, RecordScanRequestDto request, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(request);
        // Each scan is posted under the session id. The reply is a scan result rather than the
        // session.
        var path = $"/api/v1/inventory-physicals/{sessionId.ToString(CultureInfo.InvariantCulture)}/scans";
        var body = JsonSerializer.Serialize(request, InventoryJsonContext.Default.RecordScanRequestDto);
        var response = await SendAsync(Method.Post, path, body, cancellationToken);
        var dto = await ReadJsonAsync(response, InventoryJsonContext.Default.ScanResultDto, "RecordInventoryPhysicalScan", cancellationToken);
        if (dto is null)
            throw new ApiRequestException("RecordInventoryPhysicalScan", response.StatusCode, "API returned an empty response.");
        return dto;
    }

    public async Task<List<InventoryPhysicalScanDto>?> GetInventoryPhysicalUnauthorizedScansAsync(
        long sessionId, CancellationToken cancellationToken = default)
    {
        // Unauthorized scans and conflicts are both read as lists of InventoryPhysicalScanDto and
        // differ only in the sub-path.
        var path = $"/api/v1/inventory-physicals/{sessionId.ToString(CultureInfo.InvariantCulture)}/unauthorized-scans";
        return await GetAsync(path, InventoryJsonContext.Default.ListInventoryPhysicalScanDto, "GetInventoryPhysicalUnauthorizedScans", cancellationToken: cancellationToken);
    }

    public async Task<List<InventoryPhysicalScanDto>?> GetInventoryPhysicalConflictsAsync(
        long sessionId, CancellationToken cancellationToken = default)
    {
        var path = $"/api/v1/inventory-physicals/{sessionId.ToString(CultureInfo.InvariantCulture)}/conflicts";
        return await GetAsync(path, InventoryJsonContext.Default.ListInventoryPhysicalScanDto, "GetInventoryPhysicalConflicts", cancellationToken: cancellationToken);
    }

    public async Task<InventoryPhysicalSessionDto> ResolveInventoryPhysicalAsync(
        long sessionId, ResolveInventoryPhysicalRequestDto request, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(request);
        // Resolution is posted to the session's resolution sub-resource and returns the updated
        // session.
        var path = $"/api/v1/inventory-physicals/{sessionId.ToString(CultureInfo.InvariantCulture)}/resolution";
        var body = JsonSerializer.Serialize(request, InventoryJsonContext.Default.ResolveInventoryPhysicalRequestDto);
        var response = await SendAsync(Method.Post, path, body, cancellationToken);
        var dto = await ReadJsonAsync(response, InventoryJsonContext.Default.InventoryPhysicalSessionDto, "ResolveInventoryPhysical", cancellationToken);
        if (dto is null)
            throw new ApiRequestException("ResolveInventoryPhysical", response.StatusCode, "API returned an empty response.");
        return dto;
    }

    public async Task<InventoryReconciliationDto?> GetInventoryPhysicalReconciliationAsync(
        long sessionId, CancellationToken cancellationToken = default)
    {
        // Reconciliation is a read-only GET whose DTO may be null.
        var path = $"/api/v1/inventory-physicals/{sessionId.ToString(CultureInfo.InvariantCulture)}/reconciliation";
        return await GetAsync(path, InventoryJsonContext.Default.InventoryReconciliationDto, "GetInventoryPhysicalReconciliation", cancellationToken: cancellationToken);
    }

    // ── Inventory resolution ────────────────────────────────────────────

    public async Task<InventoryResolveResultDto?> ResolveInventorySelectionAsync(
        List<InventoryDiscrepancySelectionDto> selections,
        CancellationToken cancellationToken = default)
    {
        // A null or empty selection list returns null with no request sent at all.
        if (selections is null || selections.Count == 0)
            return null;
        var body = JsonSerializer.Serialize(selections, InventoryJsonContext.Default.ListInventoryDiscrepancySelectionDto);
        // The response is checked explicitly, unlike the other writes, so that a validation
        // failure can be turned into a value instead of an exception.
        var response = await SendAsync(Method.Post, "/api/v1/inventory-resolutions", body, cancellationToken);
        try
        {
            // Only ApiValidationException is caught below. Any other failure raised by
            // EnsureSuccess propagates to the caller.
            EnsureSuccess(response, "ResolveInventorySelection");
        }
        catch (ApiValidationException vex)
        {
            // Validation problems become a result whose PreValidationErrors holds the problem
            // details. An empty collection stands in when none were parsed, so callers can inspect
            // errors without a try/catch.
            return new InventoryResolveResultDto { PreValidationErrors = vex.ProblemDetails ?? [] };
        }
        // After a successful status the body is decoded, and a null DTO is passed through
        // unchanged.
        var dto = await ReadJsonAsync(response, InventoryJsonContext.Default.InventoryResolveResultDto, "ResolveInventorySelection", cancellationToken);
        return dto;
    }

    /// <summary>
    /// Decides whether a response means the move was already committed by checking the status first
    /// and then the problem text.
    /// </summary>
    internal static bool IsCommittedMoveConflict(IRestResponse response)
    {
        // Only HTTP 409 qualifies; any other status is rejected before the body is read.
        if (response.StatusCode != HttpStatusCode.Conflict)
            return false;
        if (response.Content is null)
            return false;
        // A case-insensitive substring test, so "Move Already Committed" and "already committed by
        // another user" both match.
        static bool Match(string? s) =>
            s is not null && s.Contains("already committed", StringComparison.OrdinalIgnoreCase);
        try
        {
            // The body is parsed as JSON. A body that is not valid JSON, including an empty
            // string, raises JsonException, which is swallowed so that it yields false.
            using var doc = JsonDocument.Parse(response.Content);
            // title is checked before detail, and either one matching is enough. For example,
            // {"title":"Conflict","detail":"Move 12 is already committed"} returns true through
            // detail.
            if (doc.RootElement.TryGetProperty("title", out var title) && title.ValueKind == JsonValueKind.String)
            {
                if (Match(title.GetString()))
                    return true;
            }
            // Non-string title or detail values are ignored rather than converted.
            if (doc.RootElement.TryGetProperty("detail", out var detail) && detail.ValueKind == JsonValueKind.String)
            {
                if (Match(detail.GetString()))
                    return true;
            }
        }
        catch (JsonException)
        {
        }
        // Reached for a 409 whose JSON carries neither phrase, or whose body failed to parse.
        return false;
    }
}
