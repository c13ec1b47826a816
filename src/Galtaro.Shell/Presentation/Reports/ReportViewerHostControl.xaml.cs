using System.Text.Json;
using Uno;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;
using Galtaro.Api.Client;
using Galtaro.Api.Client.EventArgs;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Hosts the report viewer inside a WebView2 and bridges tokens + report requests
/// into it. The viewer lives at ReportViewerHostUrl (default https://localhost:5443/report-viewer).
/// </summary>
public sealed partial class ReportViewerHostControl : UserControl
{
    private const string DefaultViewerUrl = "https://localhost:5443/report-viewer";

    private readonly string _viewerBaseUrl;
    private readonly IGaltaroClient? _client;
    private readonly IAuthSettingService? _authSettings;
    private readonly IConfiguration? _config;

    private bool _coreReady;
    private bool _navigated;
    private string? _pendingReportPayload;

    public ReportViewerHostControl()
    {
        InitializeComponent();

        var sp = ServiceLocator.ServiceProvider;
        _client = sp.GetService<IGaltaroClient>();
        _authSettings = sp.GetService<IAuthSettingService>();
        _config = sp.GetService<IConfiguration>();

        var url = _config?["ReportViewerHostUrl"];
        _viewerBaseUrl = string.IsNullOrWhiteSpace(url) ? DefaultViewerUrl : url!;

        HostWebView.NavigationCompleted += OnNavigationCompleted;
        HostWebView.WebMessageReceived += OnWebMessageReceived;

        if (_client is not null)
            _client.TokensRefreshed += OnTokensRefreshed;

        Unloaded += OnUnloaded;
    }

    /// <summary>The file name the viewer offers for an export of the shown report.</summary>
    public string? ExportName { get; set; }

    /// <summary>The code of the report last asked for, or null before any.</summary>
    public string? CurrentReportCode { get; private set; }

    /// <summary>The parameters the report last asked for was opened with.</summary>
    public IReadOnlyDictionary<string, string>? CurrentParameters { get; private set; }

    /// <summary>
    /// Open a report.
    /// </summary>
    public void ShowReport(string reportCode, int? companyId) => ShowReport(reportCode, companyId, null, null);

    /// <summary>
    /// Open a report with its parameters, rendered by <paramref name="engine"/> (the viewer's own choice when null).
    /// </summary>
    public async void ShowReport(string reportCode, int? companyId, IReadOnlyDictionary<string, string>? parameters, Galtaro.Data.Dto.Reporting.ReportRenderEngine? engine)
    {
        if (string.IsNullOrWhiteSpace(reportCode))
            return;

        CurrentReportCode = reportCode;
        CurrentParameters = parameters;

        // The latest request is kept so a navigation that completes later still delivers it; a
        // newer call replaces an older one.
        _pendingReportPayload = JsonSerializer.Serialize(new
        {
            type = "report",
            request = new
            {
                reportCode,
                companyId,
                parameters,
                engine = engine?.ToString(),
                exportName = ExportName
            }
        });
        // Local copy so the push below sends this call's request even if another call overwrites
        // the field meanwhile.
        var payload = _pendingReportPayload;

        try
        {
            if (!_coreReady)
            {
                ShowSpinner(show: true);
                await HostWebView.EnsureCoreWebView2Async();
                _coreReady = true;
            }

            // First load only sets Source and returns; OnNavigationCompleted sends context and
            // then the pending report.
            if (!_navigated)
            {
                ShowSpinner(show: true);
                // An unparsable configured URL leaves the viewer unloaded and the spinner showing.
                if (Uri.TryCreate(_viewerBaseUrl, UriKind.Absolute, out var uri))
                    HostWebView.Source = uri;
                return;
            }

            // Already loaded — hand the report straight to the viewer.
            ShowSpinner(show: true);
            await PushAsync(payload);
        }
        catch (Exception)
        {
            ShowSpinner(show: false);
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_client is not null)
            _client.TokensRefreshed -= OnTokensRefreshed;
    }

    /// <summary>Refresh tokens flowed during the visit — push so the viewer stays authorized.</summary>
    private async void OnTokensRefreshed(object? sender, TokensRefreshedEventArgs e)
    {
        await PushContextAsync();
    }

    private async void OnNavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        // A failed navigation leaves _navigated false, so the next ShowReport navigates again.
        if (!args.IsSuccess)
        {
            ShowSpinner(show: false);
            return;
        }

        // Set before pushing so later ShowReport calls push directly instead of navigating again.
        _navigated = true;
        // Context goes first so the viewer has token, tenant and API address before it opens the
        // report.
        await PushContextAsync();

        // The payload is not cleared, so every later navigation reopens the last report.
        if (_pendingReportPayload is not null)
            await PushAsync(_pendingReportPayload);
    }

    private async void OnWebMessageReceived(WebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        string? raw = null;
        // A non-string message throws here; it is dropped.
        try { raw = args.TryGetWebMessageAsString(); } catch { return; }
        if (string.IsNullOrWhiteSpace(raw)) return;

        try
        {
            using var doc = JsonDocument.Parse(raw);
            // Only messages shaped like {"type":"event","name":...} are handled; other names fall
            // through.
            if (!doc.RootElement.TryGetProperty("type", out var type) || type.GetString() != "event")
                return;
            if (!doc.RootElement.TryGetProperty("name", out var name))
                return;

            switch (name.GetString())
            {
                case "loading":
                    ShowSpinner(show: true);
                    break;
                case "loaded":
                    ShowSpinner(show: false);
                    break;
                // The viewer can ask for fresh context itself, besides the host pushing on
                // TokensRefreshed.
                case "tokenRefreshRequested":
                    await PushContextAsync();
                    break;
            }
        }
        catch (JsonException)
        {
            // Ignore non-JSON messages.
        }
    }

    private async Task PushContextAsync()
    {
        // The token goes only to a page on the viewer's own origin.
        if (!Uri.TryCreate(_viewerBaseUrl, UriKind.Absolute, out var expected)
            || !Uri.TryCreate(HostWebView.CoreWebView2?.Source, UriKind.Absolute, out var current)
            || !string.Equals(current.GetLeftPart(UriPartial.Authority), expected.GetLeftPart(UriPartial.Authority), StringComparison.OrdinalIgnoreCase))
            return;

        var token = _client?.AuthToken;
        // Falls back to the stored tenant when the settings value is null.
        var tenant = _authSettings?.LastTenantKey ?? _authSettings?.AuthStorage?.LastTenantKey;
        var apiLocation = _config?["ApiLocation"];

        var json = JsonSerializer.Serialize(new
        {
            type = "context",
            context = new
            {
                token,
                tenant,
                apiLocation,
                issuedAt = DateTimeOffset.UtcNow
            }
        });

        await PushAsync(json);
    }

    private async Task PushAsync(string json)
    {
        try
        {
            // The JSON text is inlined as a JavaScript object literal, so the viewer receives an
            // object, not a string.
            var script = $"window.galtaroReceiveHostMessage({json});";
            await HostWebView.ExecuteScriptAsync(script);
        }
        catch
        {
            // Viewer not yet loaded — will be retried after NavigationCompleted.
        }
    }

    private void ShowSpinner(bool show)
    {
        LoadingSpinner.IsActive = show;
        LoadingSpinner.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }
}
