using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.System;
using Windows.Media.Core;
using Windows.Media.Playback;
using Galtaro.Data.Dto.Documents;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Documents;

/// <summary>
/// Renders an <see cref="DocumentDto"/> for the document viewer: an image preview (thumbnail
/// first, then the original), server-rendered preview pages, a file shown inside the web-view
/// host, in-place video playback, a "preparing" panel for unprocessed files, or a "Download"
/// fallback panel for everything else.
/// </summary>
public sealed partial class DocumentViewerControl : UserControl, IDisposable
{
    /// <summary>How a document will be rendered. Decided in <see cref="ClassifyRenderer"/>.</summary>
    private enum Renderer { Image, Preview, WebView, Video, Optimizing, Download }

    private DocumentDto? _current;
    private int _previewPage;
    private int _previewPageCount;
    private int _pageCount;
    private Api.Client.Infrastructure.IGaltaroClient? _client;
    private MediaPlayer? _videoPlayer;

    /// <summary>
    /// Raised when an edited image has been saved — re-raised from the inner
    /// <see cref="ImageEditorHostControl.ImageSaved"/>.
    /// </summary>
    public event EventHandler<ImageSavedEventArgs>? ImageSaved;

    public DocumentViewerControl()
    {
        InitializeComponent();
        // Re-raised with this control as the sender.
        ImageEditorHost.ImageSaved += (_, e) => ImageSaved?.Invoke(this, e);
        // Unloaded is the catch-all for releasing the video player when we leave the visual tree.
        Unloaded += OnUnloaded;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Stopping first hides the view and releases the current source before the player itself
        // goes.
        StopVideo();
        if (_videoPlayer is not null)
        {
            // Unsubscribed so a late failure from the disposed player can't touch the UI; the next
            // video recreates the player.
            _videoPlayer.MediaFailed -= Video_Failed;
            _videoPlayer.Dispose();
            _videoPlayer = null;
        }
    }

    public void Dispose()
    {
        PdfHost.Dispose();
        ImageEditorHost.Dispose();
    }

    /// <summary>
    /// Show <paramref name="document"/>. <c>null</c> (no selection) clears the header and leaves
    /// every view hidden. Synchronous — nothing here awaits — so rapid-fire SelectedItem changes
    /// can't reorder anything.
    /// </summary>
    public void LoadDocument(DocumentDto? document)
    {
        _current = document;
        ImageView.Visibility = Visibility.Collapsed;
        ImageThumb.Visibility = Visibility.Collapsed;
        // Hide the web-view host unconditionally; the WebView renderer re-shows it.
        PdfHost.Visibility = Visibility.Collapsed;
        // Same for the video view: hide and stop it.
        StopVideo();
        DownloadPanel.Visibility = Visibility.Collapsed;
        OptimizingPanel.Visibility = Visibility.Collapsed;
        OptimizingRing.IsActive = false;
        PreviewPager.Visibility = Visibility.Collapsed;
        PreviewTruncationNote.Visibility = Visibility.Collapsed;
        // Zeroing _previewPage also makes any page load still in flight from the previous document
        // fail its stale check and drop its result, even if the document id happens to match.
        _previewPage = _previewPageCount = _pageCount = 0;
        // Reset the editor too; the image renderer below re-shows the edit button.
        EditButton.Visibility = Visibility.Collapsed;
        ImageEditorHost.Visibility = Visibility.Collapsed;
        ImageView.Source = null;
        ImageThumb.Source = null;
        DownloadHint.Text = "This file type can't be previewed.";
        // A page or image load from the previous document may have left the ring spinning; the new
        // document starts with it off.
        SetLoading(false);

        if (document is null)
        {
            NameText.Text = string.Empty;
            MetaText.Text = string.Empty;
            return;
        }

        NameText.Text = DocumentContentTypeHelper.CleanDisplayName(document.Name);
        MetaText.Text = BuildMetaLine(document);

        switch (ClassifyRenderer(document))
        {
            case Renderer.Image:
                {
                    // Show the thumbnail first, then swap to the original once it has loaded.
                    if (TryUri(document.Url) is { } fullUri)
                    {
                        if (TryUri(document.ThumbnailUrl) is { } thumbUri)
                        {
                            ImageThumb.Source = new BitmapImage(thumbUri);
                            ImageThumb.Visibility = Visibility.Visible;
                        }

                        var bmp = new BitmapImage();
                        bmp.ImageOpened += FullImage_Opened;
                        bmp.ImageFailed += FullImage_Failed;
                        ImageView.Source = bmp;
                        ImageView.Visibility = Visibility.Visible;

                        // Image documents can be edited in place.
                        EditButton.Visibility = Visibility.Visible;

                        // Turned on before the URI is assigned, so an immediate ImageOpened or
                        // ImageFailed can switch it off again.
                        SetLoading(true);
                        bmp.UriSource = fullUri; // set last, once the handlers are attached
                        return;
                    }
                    break;
                }

            case Renderer.Preview:
                // Server-rendered preview pages — step through the document page by page.
                if (!string.IsNullOrEmpty(document.PreviewUrl))
                {
                    _previewPageCount = document.PreviewPageCount;
                    _pageCount = document.PageCount;
                    ImageView.Visibility = Visibility.Visible;
                    ShowPreviewPage(1);
                    return;
                }
                break;

            case Renderer.Optimizing:
                // Not yet processed; the document is shown once its preview is ready.
                OptimizingRing.IsActive = true;
                OptimizingPanel.Visibility = Visibility.Visible;
                return;

            case Renderer.WebView:
                if (!string.IsNullOrEmpty(document.Url))
                {
                    PdfHost.Visibility = Visibility.Visible;
                    PdfHost.Load(document);
                    return;
                }
                break;

            case Renderer.Video:
                // Video documents play back in place rather than in a browser.
                if (TryUri(document.Url) is { } videoUri)
                {
                    EnsureVideoPlayer();
                    VideoView.Visibility = Visibility.Visible;
                    // Safe to dereference: EnsureVideoPlayer always leaves a player assigned.
                    _videoPlayer!.Source = MediaSource.CreateFromUri(videoUri);
                    return;
                }
                break;
        }

        // Anything that couldn't be shown above falls back to the download panel.
        DownloadPanel.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Drops the web-view host's cached copy of the shown file.
    /// </summary>
    public void ClearPdfCache() => PdfHost.ClearCache();

    private void Edit_Click(object sender, RoutedEventArgs e)
    {
        // Editing needs a document with a non-empty URL.
        if (_current is not { Url: { Length: > 0 } }) return;

        EditButton.Visibility = Visibility.Collapsed;
        ImageEditorHost.Visibility = Visibility.Visible;
        ImageEditorHost.Load(_current);
    }

    private void SetLoading(bool on)
    {
        LoadingRing.IsActive = on;
        LoadingRing.Visibility = on ? Visibility.Visible : Visibility.Collapsed;
    }

    private void FullImage_Opened(object sender, RoutedEventArgs e)
    {
        if (sender is BitmapImage bmp)
        {
            bmp.ImageOpened -= FullImage_Opened;
            bmp.ImageFailed -= FullImage_Failed;
        }
        // A bitmap from a previously shown document no longer owns the view.
        if (!ReferenceEquals(sender, ImageView.Source)) return;
        SetLoading(false);
        // Original decoded — drop the thumbnail underneath it.
        ImageThumb.Visibility = Visibility.Collapsed;
        ImageThumb.Source = null;
    }

    private void FullImage_Failed(object sender, ExceptionRoutedEventArgs e)
    {
        if (sender is BitmapImage bmp)
        {
            bmp.ImageOpened -= FullImage_Opened;
            bmp.ImageFailed -= FullImage_Failed;
        }
        // A bitmap from a previously shown document no longer owns the view.
        if (!ReferenceEquals(sender, ImageView.Source)) return;
        SetLoading(false);
        // Keep the thumbnail if we have one; otherwise fall back to the hint + a Download button.
        if (ImageThumb.Source is null)
        {
            // Reached only when there was no thumbnail, or it has already been cleared; otherwise
            // the thumbnail stays as the visible result.
            ImageView.Visibility = Visibility.Collapsed;
            ImageView.Source = null;
            DownloadHint.Text = string.IsNullOrWhiteSpace(e.ErrorMessage)
                ? "This image couldn't be loaded."
                : $"This image couldn't be loaded: {e.ErrorMessage}";
            DownloadPanel.Visibility = Visibility.Visible;
        }
    }

    private Api.Client.Infrastructure.IGaltaroClient? Client
        => _client ??= ServiceLocator.GetService<Api.Client.Infrastructure.IGaltaroClient>();

    private void ShowPreviewPage(int page)
    {
        // Nothing happens when no document is shown or there are no preview pages.
        if (_current is null || _previewPageCount <= 0) return;
        // Out-of-range requests are pinned to the available pages; with 3 preview pages, a request
        // for page 4 shows page 3 and page 0 shows page 1.
        page = Math.Clamp(page, 1, _previewPageCount);
        // Recorded before the async load starts, so a later flip changes _previewPage and earlier
        // loads see themselves as stale.
        _previewPage = page;

        // The server may render fewer pages than the document has: PageCount 40 with
        // PreviewPageCount 10 gives "First 10 of 40 pages". A PageCount of 0 never counts as
        // truncated.
        var truncated = _pageCount > _previewPageCount;
        PreviewTruncationNote.Text = truncated
            ? $"First {_previewPageCount} of {_pageCount} pages — download the original for the rest."
            : string.Empty;
        PreviewTruncationNote.Visibility = truncated ? Visibility.Visible : Visibility.Collapsed;
        // The truncation note lives inside the pager, so the pager stays visible for a single-page
        // preview when the note must show.
        PreviewPager.Visibility = _previewPageCount > 1 || truncated ? Visibility.Visible : Visibility.Collapsed;
        PageIndicator.Text = $"Page {page} / {_previewPageCount}";
        PrevPageButton.IsEnabled = page > 1;
        NextPageButton.IsEnabled = page < _previewPageCount;

        // Captured now so the async load compares against the document that was shown when the
        // page was requested.
        var docId = _current.Id;
        SetLoading(true);
        SafeUi.FireAndForget(LoadPageAsync, null);

        async ValueTask LoadPageAsync()
        {
            string? url;
            if (page == 1)
            {
                // Page 1 rides on the document list/detail response — no extra round trip.
                url = _current?.PreviewUrl;
            }
            else
            {
                // A missing client yields no URL, which only clears the loading ring below.
                url = Client is { } c
                    ? (await c.GaltaroTenant.Document.GetPreviewPageAsync(docId, page))?.Url
                    : null;
            }

            // Drop stale results — the user flipped pages or moved to another document meanwhile.
            if (_previewPage != page || _current is null || _current.Id != docId) return;

            // A missing or relative URL leaves the previous page image in place and just stops the
            // ring.
            if (TryUri(url) is not { } imageUri)
            {
                SetLoading(false);
                return;
            }

            var bmp = new BitmapImage();
            // Either outcome ends the loading state, unless another bitmap owns the view by then; a
            // failed page keeps no fallback panel.
            bmp.ImageOpened += (_, _) => { if (ReferenceEquals(bmp, ImageView.Source)) SetLoading(false); };
            bmp.ImageFailed += (_, _) => { if (ReferenceEquals(bmp, ImageView.Source)) SetLoading(false); };
            ImageView.Source = bmp;
            bmp.UriSource = imageUri;
        }
    }

    private void PrevPage_Click(object sender, RoutedEventArgs e) => ShowPreviewPage(_previewPage - 1);

    private void NextPage_Click(object sender, RoutedEventArgs e) => ShowPreviewPage(_previewPage + 1);

    /// <summary>
    /// Pure classification of how a document is viewed. Everything is read off
    /// <see cref="DocumentDto.ContentType"/> / <see cref="DocumentDto.StorageType"/> / the
    /// processing status.
    /// </summary>
    private static Renderer ClassifyRenderer(DocumentDto d)
    {
        // File-stored documents render inside the web-view host.
        if (d.StorageType == DocumentStorageType.Blob)
            return Renderer.WebView;

        // Documents with server-rendered preview pages are stepped through page by page.
        if (d.PreviewPageCount > 0 && !string.IsNullOrEmpty(d.PreviewUrl))
            return Renderer.Preview;

        // Storage type and preview pages take priority, so a file-stored image still goes to the
        // web-view host.
        var ctype = d.ContentType;
        if (string.IsNullOrEmpty(ctype)) ctype = DocumentContentTypeHelper.GuessFromFileName(d.Name);

        // Images and videos are classified before the Processed check, so they are shown even
        // while processing is pending.
        if (ctype.StartsWith("image/", StringComparison.OrdinalIgnoreCase))
            return Renderer.Image; // not gated on Processed

        if (ctype.StartsWith("video/", StringComparison.OrdinalIgnoreCase))
            return Renderer.Video;

        // Only documents that are neither image nor video can land in the "Preparing" panel.
        if (!d.Processed)
            return Renderer.Optimizing; // "Preparing…" — not yet processed

        return Renderer.Download;
    }

    /// <summary>
    /// Lazily creates the video view's <see cref="MediaPlayer"/> on first use and keeps it until
    /// the control is unloaded.
    /// </summary>
    private void EnsureVideoPlayer()
    {
        if (_videoPlayer is not null) return;
        // With AutoPlay off, assigning a source does not start playback; the user starts it from
        // the transport controls.
        _videoPlayer = new MediaPlayer { AutoPlay = false };
        _videoPlayer.MediaFailed += Video_Failed;
        VideoView.SetMediaPlayer(_videoPlayer);
    }

    private void StopVideo()
    {
        VideoView.Visibility = Visibility.Collapsed;
        if (_videoPlayer is null) return;
        _videoPlayer.Pause();
        // The source is detached from the player before it is disposed, so the player never holds
        // a disposed source.
        var src = _videoPlayer.Source as MediaSource;
        _videoPlayer.Source = null;
        src?.Dispose();
    }

    /// <summary>
    /// MediaPlayer can raise this off the UI thread, so UI changes are marshalled through the
    /// dispatcher queue.
    /// </summary>
    private void Video_Failed(MediaPlayer sender, MediaPlayerFailedEventArgs args)
    {
        // Surface as the same "can't preview here" fallback rather than leaving a dead player on screen.
        DispatcherQueue?.TryEnqueue(() =>
        {
            VideoView.Visibility = Visibility.Collapsed;
            DownloadHint.Text = "This video can't be played here — download to view.";
            DownloadPanel.Visibility = Visibility.Visible;
        });
    }

    /// <summary>
    /// Only absolute URIs are accepted; relative, empty or null strings give null.
    /// </summary>
    private static Uri? TryUri(string? url)
        => Uri.TryCreate(url, UriKind.Absolute, out var uri) ? uri : null;

    private static string BuildMetaLine(DocumentDto d)
    {
        var bits = new List<string?>
        {
            // "—" is the formatter's placeholder for no size; leave it out of the meta line.
            DocumentContentTypeHelper.FormatBytes(d.FileSize ?? 0) is { } size && size != "—" ? size : null,
            (d.Width is > 0 && d.Height is > 0) ? $"{d.Width}×{d.Height}" : null,
            d.CreateTime != default ? d.CreateTime.ToString("yyyy-MM-dd") : null,
            string.IsNullOrWhiteSpace(d.Description) ? null : d.Description.Trim(),
        };
        // Empty parts are dropped, so a document with only a size and a description shows just
        // those two, joined by " · ".
        return string.Join(" · ", bits.Where(b => !string.IsNullOrWhiteSpace(b)));
    }

    private async void Open_Click(object sender, RoutedEventArgs e)
    {
        // Does nothing when the document has no absolute URL.
        if (TryUri(_current?.Url) is not { } uri) return;
        await Launcher.LaunchUriAsync(uri);
    }
}
