/*
 * Hosts a web page in a WebView2 where the user builds a report filter, and turns the page's
 * replies into .NET events. EditFilterAsync fetches the query's field schema and serializes it
 * with the current filter into a pending message. It initializes the WebView2 core once and
 * navigates once; later calls push the message straight to the loaded page. OnNavigationCompleted
 * delivers the pending message after a successful load. Page messages arrive through both the
 * WebMessageReceived handler and the bridge listener, and OnPageMessage parses them to raise
 * FilterApplied or FilterCancelled.
 */
using System;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Querying;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Hosts the web-rendered report filter builder in a WebView2: it fetches the live query
/// schema and exchanges the built filter model with the page over web messages.
/// </summary>
public sealed partial class ReportFilterBuilderHostControl : UserControl
{
    private const string DefaultBuilderUrl = "https://localhost:5443/report-filter-builder";

    /// <summary>
    /// Web defaults give camelCase names and case-insensitive matching when the page's filter
    /// payload is read back.
    /// </summary>
    private static readonly JsonSerializerOptions WebJson = new(JsonSerializerDefaults.Web);

    private readonly string _builderBaseUrl;
    private readonly IGaltaroClient _client;
    private readonly Microsoft.Extensions.Configuration.IConfiguration _config;
    /// <summary>
    /// These flags make core initialization and navigation happen at most once each across calls.
    /// </summary>
    private bool _coreReady;
    private bool _navigated;
    /// <summary>
    /// Holds the latest message so it can be sent once the page finishes loading.
    /// </summary>
    private string? _pendingFilterPayload;

    public ReportFilterBuilderHostControl()
    {
        InitializeComponent();
        var sp = Galtaro.Shell.Services.ServiceLocator.ServiceProvider;
        _client = sp.GetService<IGaltaroClient>()!;
        _config = sp.GetService<Microsoft.Extensions.Configuration.IConfiguration>()!;
        _builderBaseUrl = ComponentsWebRoute.Resolve(_config, "ReportFilterBuilderHostUrl", "report-filter-builder", DefaultBuilderUrl);

        HostWebView.NavigationCompleted += OnNavigationCompleted;
        HostWebView.WebMessageReceived += OnWebMessageReceived;
        ComponentsWebBridge.Listen(HostWebView, OnPageMessage);
    }

    /// <summary>Raised when the user applies a filter.</summary>
    public event EventHandler<FilterGroup>? FilterApplied;

    /// <summary>Raised when the user cancels the builder.</summary>
    public event EventHandler? FilterCancelled;

    /// <summary>
    /// Loads (or refreshes) the builder for a query, restoring the current filter when set.
    /// </summary>
    public async Task EditFilterAsync(string queryKey, FilterGroup? currentFilter)
    {
        // A null, empty or whitespace key makes the call do nothing.
        if (!string.IsNullOrWhiteSpace(queryKey))
        {
            ShowSpinner(true);
            QueryFieldSchema? schema = null;
            // A failed schema fetch is swallowed, so the message is still built with a null
            // schema.
            try
            {
                // Null-conditional access leaves schema null when no client, tenant or reporting
                // service is available.
                var reporting = _client?.GaltaroTenant?.Reporting;
                if (reporting is not null)
                {
                    schema = await reporting.GetDesignerQuerySchemaAsync(queryKey);
                }
            }
            catch (Exception)
            {
            }

            // Member names become the JSON keys, e.g.
            // {"type":"filter","payload":{"queryKey":…,"schema":…,"filter":…}}.
            var payload = JsonSerializer.Serialize(new { type = "filter", payload = new { queryKey, schema, filter = currentFilter } });
            // Stored even when the page is already loaded, so a later successful navigation sends
            // the newest request.
            _pendingFilterPayload = payload;

            try
            {
                if (!_coreReady)
                {
                    await HostWebView.EnsureCoreWebView2Async();
                    _coreReady = true;
                }

                if (!_navigated)
                {
                    // If the URL is not absolute, no navigation starts.
                    if (Uri.TryCreate(_builderBaseUrl, UriKind.Absolute, out var builderUri))
                    {
                        // The spinner stays on here; OnNavigationCompleted hides it after pushing
                        // the pending message.
                        HostWebView.Source = ComponentsWebBridge.Tag(HostWebView, builderUri);
                    }
                }
                else
                {
                    // The page is already loaded, so the message is pushed now instead of waiting
                    // for a navigation event.
                    await PushAsync(payload);
                    ShowSpinner(false);
                }
            }
            catch (Exception)
            {
                ShowSpinner(false);
            }
        }
    }

    private async void OnNavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        // A failed navigation leaves _navigated false, so the next EditFilterAsync navigates again.
        if (!args.IsSuccess)
        {
            ShowSpinner(false);
            return;
        }

        _navigated = true;
        // Only the last message stored by EditFilterAsync is sent, so calls made while loading
        // collapse to the newest.
        if (_pendingFilterPayload is not null)
            {
                await PushAsync(_pendingFilterPayload);
            }
        ShowSpinner(false);
    }

    private void OnWebMessageReceived(WebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        string? payload = null;
        try
        {
            // If reading fails, the message is dropped; otherwise it goes to the same parser that
            // the bridge listener uses.
            payload = ComponentsWebMessage.Read(args);
        }
        catch (Exception)
        {
            return;
        }
        OnPageMessage(payload);
    }

    private void OnPageMessage(string? payload)
    {
        if (string.IsNullOrWhiteSpace(payload)) return;

        try
        {
            using var doc = JsonDocument.Parse(payload);
            var root = doc.RootElement;
            // Only messages shaped like {"type":"event","name":…} are handled, and names other
            // than the two below are ignored.
            if (!root.TryGetProperty("type", out var type) || type.GetString() != "event") return;
            if (!root.TryGetProperty("name", out var name)) return;

            switch (name.GetString())
            {
                case "filterApplied":
                    if (root.TryGetProperty("payload", out var fp))
                    {
                        // A JSON null payload deserializes to null, so an empty FilterGroup is
                        // raised instead and subscribers never receive null.
                        var filter = JsonSerializer.Deserialize<FilterGroup>(fp, WebJson);
                        FilterApplied?.Invoke(this, filter ?? new FilterGroup());
                    }
                    else
                    {
                        FilterApplied?.Invoke(this, new FilterGroup());
                    }
                    break;
                case "filterCancelled":
                    FilterCancelled?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }
        catch (JsonException)
        {
            // Malformed payload from the content app — ignore.
        }
    }

    private async Task PushAsync(string json)
    {
        try
        {
            await ComponentsWebBridge.PushAsync(HostWebView, json);
        }
        catch (Exception)
        {
            // Best-effort push.
        }
    }

    private void ShowSpinner(bool show)
    {
        LoadingSpinner.IsActive = show;
        // Collapsing the spinner as well as deactivating it means it takes no layout space when
        // hidden.
        LoadingSpinner.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }
}
