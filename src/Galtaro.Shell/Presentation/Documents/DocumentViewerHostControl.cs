/*
 * Hosts a web-based PDF viewer in a WebView2 and sends documents to it as JSON messages. Load
 * saves each payload as pending and starts the web core once. On first use it navigates to the
 * configured viewer URL, and OnNavigationCompleted then pushes the pending payload. Later loads
 * push directly through PushAsync, and ClearCache drops the pending payload and tells the page to
 * discard its documents.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Galtaro.Data.Dto.Documents;

using Microsoft.Extensions.Configuration;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using Windows.Storage.Streams;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Documents;

public sealed partial class DocumentViewerHostControl : UserControl, IDisposable
{
    // Default for local/dev; production sets this via configuration.
    private const string DefaultViewerUrl = "https://localhost:5443/pdf-viewer";
    /// <summary>
    /// Resolved once in the constructor: the PdfViewerHostUrl setting when it is non-blank,
    /// otherwise the default.
    /// </summary>
    private readonly string _viewerBaseUrl;

    private bool _coreReady;
    /// <summary>
    /// Set only after a successful navigation; until then messages cannot be delivered, so payloads
    /// wait in _pendingPayload.
    /// </summary>
    private bool _navigated;
    /// <summary>
    /// Each Load overwrites this, so only the newest document is pushed when navigation completes.
    /// </summary>
    private string? _pendingPayload;

    public DocumentViewerHostControl()
    {
        InitializeComponent();
        
        var configuration = ServiceLocator.ServiceProvider.GetService(typeof(IConfiguration)) as IConfiguration;
        var configuredUrl = configuration?["PdfViewerHostUrl"];
        _viewerBaseUrl = string.IsNullOrWhiteSpace(configuredUrl) ? DefaultViewerUrl : configuredUrl;
        
        HostWebView.NavigationCompleted += this.OnNavigationCompleted;
    }

    public async void Load(DocumentDto document)
    {
        var url = document.Url;
        if (string.IsNullOrWhiteSpace(url))
            return;

        // Builds a message of type "document" with a nested id and url, which the viewer page
        // receives through PushAsync.
        var payload = JsonSerializer.Serialize(
            new
            {
                type = "document",
                document = new
                {
                    id = document.Id,
                    url
                }
            });
        _pendingPayload = payload;

        try
        {
            if (!_coreReady)
            {
                ShowSpinner(true);
                await HostWebView.EnsureCoreWebView2Async();
                _coreReady = true;
            }

            if (!_navigated)
            {
                // The payload is pushed once navigation completes
                ShowSpinner(true);
                if (Uri.TryCreate(_viewerBaseUrl, UriKind.Absolute, out var uri))
                {
                    HostWebView.Source = uri;
                }
                // Returning here leaves the payload pending for OnNavigationCompleted to deliver.
                return;
            }

            await PushAsync(payload);
        }
        catch (Exception)
        {
            ShowSpinner(false);
        }
    }

    public async void ClearCache()
    {
        // Clearing this stops a navigation still in progress from pushing a document afterward.
        _pendingPayload = null;
        if (!_coreReady || !_navigated)
            return;

        await PushAsync("{\"type\":\"clearDocuments\"}");
    }

    private async Task PushAsync(string json)
    {
        try
        {
            // The JSON is inserted verbatim as the script argument, so the page gets it as an
            // object literal.
            await HostWebView.ExecuteScriptAsync($"window.galtaroReceiveHostMessage({json});");
        }
        catch
        {
            // Ignore push failures to avoid unobserved exceptions
        }
    }

    private async void OnNavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        ShowSpinner(false);

        // On failure _navigated stays false, so the next Load sets Source again.
        if (!args.IsSuccess)
            return;

        _navigated = true;

        if (_pendingPayload != null)
        {
            await PushAsync(_pendingPayload);
        }
    }

    private void ShowSpinner(bool show)
    {
        LoadingSpinner.IsActive = show;
        LoadingSpinner.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }

    public void Dispose()
    {
        HostWebView.NavigationCompleted -= this.OnNavigationCompleted;

        try
        {
            HostWebView.Close();
        }
        catch
        {
        }
    }
}
