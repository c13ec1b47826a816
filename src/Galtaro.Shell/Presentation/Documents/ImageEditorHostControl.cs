using System;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using Galtaro.Data.Dto.Documents;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Documents;

/// <summary>
/// Hosts the web image mark-up editor inside a WebView2.
///
/// <see cref="Load"/> posts the document's id and URL as a JSON payload through
/// <c>window.galtaroReceiveHostMessage</c>. When the user saves, the page posts an
/// <c>imageSaved</c> event carrying the base64-encoded image; <see cref="ImageSaved"/>
/// refires with the decoded bytes for the caller to persist.
///
/// All bridge JSON is built and consumed with System.Text.Json.
/// </summary>
public sealed partial class ImageEditorHostControl : UserControl, IDisposable
{
    private const string DefaultEditorUrl = "https://localhost:5443/image-editor";

    private readonly string _editorBaseUrl;

    private bool _coreReady;
    private bool _navigated;

    // Serialized bridge payload waiting to be pushed once the page has loaded.
    private string? _pendingPayload;

    /// <summary>
    /// Raised when the user saves the image. <see cref="ImageSavedEventArgs.Bytes"/>
    /// carries the rendered file; the caller persists it.
    /// </summary>
    public event EventHandler<ImageSavedEventArgs>? ImageSaved;

    public ImageEditorHostControl()
    {
        InitializeComponent();

        // The URL comes from ImageEditorHostUrl first, then is derived from PdfViewerHostUrl, then
        // falls back to DefaultEditorUrl.
        if (ServiceLocator.ServiceProvider.GetService(typeof(IConfiguration)) is IConfiguration config)
        {
            _editorBaseUrl = ResolveEditorUrl(config);
        }
        else
        {
            _editorBaseUrl = DefaultEditorUrl;
        }

        HostWebView.NavigationCompleted += OnNavigationCompleted;
        HostWebView.WebMessageReceived += OnWebMessageReceived;
    }

    private static string ResolveEditorUrl(IConfiguration config)
    {
        var url = config["ImageEditorHostUrl"];
        if (!string.IsNullOrWhiteSpace(url))
        {
            return url;
        }

        // Derive from the PDF viewer host URL: replace "pdf-viewer" with "image-editor".
        var pdfUrl = config["PdfViewerHostUrl"];
        if (!string.IsNullOrWhiteSpace(pdfUrl) && pdfUrl.Contains("pdf-viewer", StringComparison.OrdinalIgnoreCase))
        {
            return pdfUrl.Replace("pdf-viewer", "image-editor", StringComparison.OrdinalIgnoreCase);
        }

        return DefaultEditorUrl;
    }

    /// <summary>
    /// Loads the document into the editor by its <see cref="DocumentDto.Url"/>.
    /// No-op if the URL is absent.
    /// </summary>
    public async void Load(DocumentDto document)
    {
        if (string.IsNullOrWhiteSpace(document.Url))
        {
            return;
        }

        // The serialized JSON is placed into the script as an object literal, so the page receives
        // an object rather than a string.
        var json = JsonSerializer.Serialize(new
        {
            type = "document",
            payload = new { docId = document.Id, url = document.Url },
        });
        // Stored before any await so that OnNavigationCompleted can push it once the page loads.
        // It is never cleared, so each later navigation completion pushes the most recent document
        // again.
        _pendingPayload = json;

        try
        {
            if (!_coreReady)
            {
                ShowSpinner(true);
                await HostWebView.EnsureCoreWebView2Async();
                _coreReady = true;
            }

            // Before the first navigation completes, the page's receiver function does not exist
            // yet, so the payload is delivered from OnNavigationCompleted instead.
            if (!_navigated)
            {
                ShowSpinner(true);
                if (Uri.TryCreate(_editorBaseUrl, UriKind.Absolute, out var uri))
                {
                    HostWebView.Source = uri;
                }
            }
            else
            {
                // Already on the editor page — push the new document straight in.
                await PushAsync(json);
            }
        }
        catch (Exception)
        {
            ShowSpinner(false);
        }
    }

    private async Task PushAsync(string json)
    {
        try
        {
            await HostWebView.ExecuteScriptAsync(
                $"window.galtaroReceiveHostMessage({json});");
        }
        catch (Exception)
        {
        }
    }

    private async void OnNavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        ShowSpinner(false);

        // A failed navigation leaves _navigated false, so the next call navigates again.
        if (!args.IsSuccess)
            return;

        _navigated = true;

        if (_pendingPayload is not null)
        {
            await PushAsync(_pendingPayload);
        }
    }

    private void OnWebMessageReceived(WebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        string raw;
        try
        {
            // This throws when the page posts a non-string message, and such messages are ignored.
            raw = args.TryGetWebMessageAsString();
        }
        catch (Exception)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(raw))
        {
            return;
        }

        try
        {
            using var doc = JsonDocument.Parse(raw);
            var root = doc.RootElement;

            if (!root.TryGetProperty("type", out var typeEl) || typeEl.GetString() != "event")
            {
                return;
            }
            if (!root.TryGetProperty("name", out var nameEl) || nameEl.GetString() != "imageSaved")
            {
                return;
            }
            if (!root.TryGetProperty("payload", out var payload) || payload.ValueKind != JsonValueKind.Object)
            {
                return;
            }

            // A docId that is not a number makes GetInt32 throw, and the catch below drops the
            // message. A missing docId becomes 0, which the check below rejects.
            var docId = payload.TryGetProperty("docId", out var idEl) ? idEl.GetInt32() : 0;
            var contentType = payload.TryGetProperty("contentType", out var ctEl) ? ctEl.GetString() : null;
            var b64 = payload.TryGetProperty("base64", out var b64El) ? b64El.GetString() : null;

            // Only saves with a positive document id and non-empty image data raise ImageSaved.
            if (docId <= 0 || string.IsNullOrEmpty(b64))
            {
                return;
            }

            // Invalid base64 throws here, so no event is raised.
            var bytes = Convert.FromBase64String(b64);
            // A missing or empty content type is reported as "image/png".
            ImageSaved?.Invoke(this, new ImageSavedEventArgs
            {
                DocumentId = docId,
                ContentType = string.IsNullOrEmpty(contentType) ? "image/png" : contentType!,
                Bytes = bytes,
            });
        }
        catch (Exception)
        {
        }
    }

    private void ShowSpinner(bool show)
    {
        LoadingSpinner.IsActive = show;
        LoadingSpinner.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }

    public void Dispose()
    {
        // Handlers are detached first so no callbacks reach the control while it closes.
        HostWebView.NavigationCompleted -= OnNavigationCompleted;
        HostWebView.WebMessageReceived -= OnWebMessageReceived;

        try
        {
            HostWebView.Close();
        }
        catch
        {
        }
    }
}
