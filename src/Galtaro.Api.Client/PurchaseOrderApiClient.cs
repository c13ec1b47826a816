/*
 * Wraps an injected HttpClient so callers can read and change purchase orders and their packing
 * slips through typed DTOs instead of raw HTTP. Each async method logs the call, builds its
 * relative path with the nested Routes helpers, and writes or reads JSON using the
 * source-generated PurchaseOrderJsonContext metadata rather than reflection. The two single-item
 * reads turn a 404 into null. Every other failure status, and any failure in the remaining
 * methods, surfaces as an HttpRequestException from GetFromJsonAsync or EnsureSuccessStatusCode.
 * The client keeps no state between calls beyond the shared HttpClient and logger, so it imposes
 * no call order of its own.
 */
using System.Net;
using System.Net.Http.Json;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Api.Client;

/// <summary>
/// Typed HTTP client for the Galtaro Purchase Order API.
///
/// Authentication (JWT bearer token, or browser cookie when
/// <see cref="CalviNexClientOptions.IncludeCredentialsInBrowser"/> is true) is the
/// caller's responsibility — configure it on the underlying
/// <see cref="HttpClient"/> (via DI or <see cref="CalviNexClientOptions.ConfigureHttpClient"/>)
/// before any of these methods run.
///
/// All route constants and HTTP methods were verified against the
/// generated proxy at
/// <c>Galtaro.Data/PurchaseOrders/ApiControllers/PurchaseOrderApiClientProxy.generated.cs</c>.
/// </summary>
public class PurchaseOrderApiClient
{
  /// <summary>Relative path constants — must stay in sync with the generated proxy.</summary>
  public static class Routes
  {
    /// <summary>Route prefix, e.g. <c>/PurchaseOrders</c>.</summary>
    public static string Base => PurchaseOrderApiClientProxy.Routes.Base;

    /// <summary>
    /// Substitutes the integer for every literal {id} token in the proxy's template, so id 42 turns
    /// each {id} into 42. A template without that exact token comes back unchanged, and the path
    /// would then carry no id at all.
    /// </summary>
    public static string Get(int id) => PurchaseOrderApiClientProxy.Routes.GetTemplate.Replace("{id}", id.ToString());
    public static string GetPackingSlips(int id) => PurchaseOrderApiClientProxy.Routes.GetPackingSlipsTemplate.Replace("{id}", id.ToString());
    /// <summary>
    /// Used by AddPackingSlipAsync; the {id} token here holds the purchase order's id, not a
    /// packing slip's.
    /// </summary>
    public static string AddPackingSlip(int id) => PurchaseOrderApiClientProxy.Routes.AddPackingSlipTemplate.Replace("{id}", id.ToString());
    /// <summary>
    /// Packing-slip routes are keyed on the slip's own id, so the token replaced here is
    /// {purchaseOrderPackingSlipId} rather than {id}.
    /// </summary>
    public static string GetPackingSlip(int purchaseOrderPackingSlipId)
      => PurchaseOrderApiClientProxy.Routes.GetPackingSlipTemplate.Replace("{purchaseOrderPackingSlipId}", purchaseOrderPackingSlipId.ToString());
    /// <summary>
    /// A property with no substitution, because the create route carries no id; the new order's
    /// result comes back in the response body instead.
    /// </summary>
    public static string CreateFromOrders => PurchaseOrderApiClientProxy.Routes.CreateFromOrdersTemplate;
    public static string UpdatePackingSlip(int purchaseOrderPackingSlipId)
      => PurchaseOrderApiClientProxy.Routes.UpdatePackingSlipTemplate.Replace("{purchaseOrderPackingSlipId}", purchaseOrderPackingSlipId.ToString());
    public static string DeletePackingSlip(int purchaseOrderPackingSlipId)
      => PurchaseOrderApiClientProxy.Routes.DeletePackingSlipTemplate.Replace("{purchaseOrderPackingSlipId}", purchaseOrderPackingSlipId.ToString());
    /// <summary>
    /// Keyed on the packing-slip item id alone; AdjustPackingSlipItemQuantityAsync passes nothing
    /// else into the path.
    /// </summary>
    public static string AdjustPackingSlipItemQuantity(int purchaseOrderPackingSlipItemId)
      => PurchaseOrderApiClientProxy.Routes.AdjustPackingSlipItemQuantityTemplate.Replace("{purchaseOrderPackingSlipItemId}", purchaseOrderPackingSlipItemId.ToString());
  }

  /// <summary>
  /// Shared by every request. Because only relative routes are passed to it, the base address and
  /// authentication come from however this HttpClient was configured.
  /// </summary>
  private readonly HttpClient _http;
  /// <summary>
  /// Stored as the non-generic ILogger; the injected ILogger&lt;PurchaseOrderApiClient&gt; still
  /// carries this class's category name.
  /// </summary>
  private readonly ILogger _logger;

  public PurchaseOrderApiClient(HttpClient http, ILogger<PurchaseOrderApiClient> logger)
  {
    _http = http;
    _logger = logger;
  }

  /// <summary>GET /PurchaseOrders/{id}</summary>
  public async Task<PurchaseOrderInformationDto?> GetAsync(int id, CancellationToken ct = default)
  {
    _logger.LogInformation("PurchaseOrderApiClient: GET /PurchaseOrders/{Id}", id);
    try
    {
      // GetFromJsonAsync throws HttpRequestException for any non-success status. The filter below
      // catches only 404, so 401, 500 and other codes still reach the caller.
      return await _http.GetFromJsonAsync(Routes.Get(id), PurchaseOrderJsonContext.Default.PurchaseOrderInformationDto, ct);
    }
    catch (HttpRequestException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
    {
      _logger.LogWarning("PurchaseOrderApiClient: purchase order {Id} not found", id);
      // Null means the order was not found. Callers must keep this apart from an exception, which
      // means the request itself failed.
      return null;
    }
  }

  /// <summary>GET /PurchaseOrders/{purchaseOrderId}/PackingSlips</summary>
  public async Task<List<PurchaseOrderPackingSlipListItemDto>?> GetPackingSlipsAsync(int purchaseOrderId, CancellationToken ct = default)
  {
    _logger.LogInformation("PurchaseOrderApiClient: GET /PurchaseOrders/{PurchaseOrderId}/PackingSlips", purchaseOrderId);
    // Unlike the single-item reads, this call has no 404 handling, so a 404 response throws
    // instead of returning null.
    return await _http.GetFromJsonAsync(Routes.GetPackingSlips(purchaseOrderId), PurchaseOrderJsonContext.Default.ListPurchaseOrderPackingSlipListItemDto, ct);
  }

  /// <summary>GET /PackingSlips/{purchaseOrderPackingSlipId}</summary>
  public async Task<PurchaseOrderPackingSlipInformationDto?> GetPackingSlipAsync(int purchaseOrderPackingSlipId, CancellationToken ct = default)
  {
    _logger.LogInformation("PurchaseOrderApiClient: GET /PackingSlips/{Id}", purchaseOrderPackingSlipId);
    try
    {
      return await _http.GetFromJsonAsync(Routes.GetPackingSlip(purchaseOrderPackingSlipId), PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipInformationDto, ct);
    }
    catch (HttpRequestException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
    {
      _logger.LogWarning("PurchaseOrderApiClient: packing slip {Id} not found", purchaseOrderPackingSlipId);
      return null;
    }
  }

  /// <summary>POST /PurchaseOrders — when standalone is true, creates from the supplied items; when false, converts validated up-line vendor orders.</summary>
  public async Task<int> CreateFromOrdersAsync(bool standalone, List<AddPurchaseOrderItemRequestDto>? standaloneItems, List<LineOrderPoRequestDto>? sourceItems, CancellationToken ct = default)
  {
    _logger.LogInformation("PurchaseOrderApiClient: POST /PurchaseOrders (standalone={Standalone})", standalone);
    // Both lists are sent as given, nulls included. The client does not check that the list
    // matching the Standalone flag is filled in.
    NewPurchaseOrderRequestDto request = new NewPurchaseOrderRequestDto
    {
      Standalone = standalone,
      StandaloneItems = standaloneItems,
      SourceItems = sourceItems
    };
    HttpResponseMessage response = await _http.PostAsJsonAsync(Routes.CreateFromOrders, request, PurchaseOrderJsonContext.Default.NewPurchaseOrderRequestDto, ct);
    response.EnsureSuccessStatusCode();
    // The response body is read as a bare JSON number, which becomes the method's int result.
    return (await response.Content.ReadFromJsonAsync(PurchaseOrderJsonContext.Default.Int32, ct));
  }

  /// <summary>PUT /PackingSlips/{purchaseOrderPackingSlipId}</summary>
  public async Task<bool> UpdatePackingSlipAsync(int purchaseOrderPackingSlipId, PurchaseOrderPackingSlipPatchRequestDto request, CancellationToken ct = default)
  {
    _logger.LogInformation("PurchaseOrderApiClient: PUT /PackingSlips/{Id}", purchaseOrderPackingSlipId);
    HttpResponseMessage response = await _http.PutAsJsonAsync(Routes.UpdatePackingSlip(purchaseOrderPackingSlipId), request, PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipPatchRequestDto, ct);
    response.EnsureSuccessStatusCode();
    // EnsureSuccessStatusCode runs first, so an error body is never parsed as a boolean. The
    // returned bool is whatever the server wrote, separate from HTTP success.
    return (await response.Content.ReadFromJsonAsync(PurchaseOrderJsonContext.Default.Boolean, ct));
  }

  /// <summary>DELETE /PackingSlips/{purchaseOrderPackingSlipId}</summary>
  public async Task DeletePackingSlipAsync(int purchaseOrderPackingSlipId, CancellationToken ct = default)
  {
    _logger.LogInformation("PurchaseOrderApiClient: DELETE /PackingSlips/{Id}", purchaseOrderPackingSlipId);
    // No response body is read. Success is only the status check below, which throws on any
    // non-2xx code.
    HttpResponseMessage response = await _http.DeleteAsync(Routes.DeletePackingSlip(purchaseOrderPackingSlipId), ct);
    response.EnsureSuccessStatusCode();
  }

  /// <summary>POST /PurchaseOrders/{id} — section-aware partial update. Only fields the caller supplies via Supplied* flags in the DTO are applied; null collections leave that section untouched.</summary>
  public async Task<bool> UpdateAsync(int id, PurchaseOrderPatchRequestDto request, CancellationToken ct = default)
  {
    _logger.LogInformation("PurchaseOrderApiClient: POST /PurchaseOrders/{Id}", id);
    // Posts to the same path that GetAsync reads from, built by Routes.Get, with the patch DTO as
    // the body; only the HTTP verb separates this update from the read.
    HttpResponseMessage response = await _http.PostAsJsonAsync(Routes.Get(id), request, PurchaseOrderJsonContext.Default.PurchaseOrderPatchRequestDto, ct);
    response.EnsureSuccessStatusCode();
    return (await response.Content.ReadFromJsonAsync(PurchaseOrderJsonContext.Default.Boolean, ct));
  }

  /// <summary>PUT /PackingSlips/{purchaseOrderPackingSlipId}/Items/{purchaseOrderPackingSlipItemId} — adjust an item's ReceiptQuantity (forward on Post, reverse on Void).</summary>
  public async Task<bool> AdjustPackingSlipItemQuantityAsync(int purchaseOrderPackingSlipItemId, decimal deltaQuantity, CancellationToken ct = default)
  {
    _logger.LogInformation("PurchaseOrderApiClient: PUT packing slip item {ItemId}", purchaseOrderPackingSlipItemId);
    // The caller's value goes out unchanged as DeltaQuantity. No sign or range check is made here,
    // so negative values pass straight through.
    PurchaseOrderPackingSlipItemQuantityRequestDto request = new PurchaseOrderPackingSlipItemQuantityRequestDto { DeltaQuantity = deltaQuantity };
    HttpResponseMessage response = await _http.PutAsJsonAsync(Routes.AdjustPackingSlipItemQuantity(purchaseOrderPackingSlipItemId), request, PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipItemQuantityRequestDto, ct);
    response.EnsureSuccessStatusCode();
    return (await response.Content.ReadFromJsonAsync(PurchaseOrderJsonContext.Default.Boolean, ct));
  }

  /// <summary>POST /PurchaseOrders/{purchaseOrderId}/PackingSlip</summary>
  public async Task<PurchaseOrderPackingSlipInformationDto?> AddPackingSlipAsync(int purchaseOrderId, CancellationToken ct = default)
  {
    _logger.LogInformation("PurchaseOrderApiClient: POST /PurchaseOrders/{PurchaseOrderId}/PackingSlip", purchaseOrderId);
    // content: null sends the POST with no body, so the purchase order id in the path is the only
    // input sent.
    HttpResponseMessage response = await _http.PostAsync(Routes.AddPackingSlip(purchaseOrderId), content: null, ct);
    response.EnsureSuccessStatusCode();
    // A JSON null body yields null, which matches the nullable return type.
    return (await response.Content.ReadFromJsonAsync(PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipInformationDto, ct));
  }
}
