using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Loader;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Documents;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Documents;

public sealed partial class DocumentControl : UserControl, IDisposable
{
    /// <summary>
    /// How long the optimize indicator keeps spinning after the optimizing strip is shown before it gives up and
    /// rests in the idle state. Each time the strip is shown again the timer restarts.
    /// </summary>
    private static readonly TimeSpan OptimizeIndicatorTimeout = TimeSpan.FromSeconds(90);

    private DocumentViewModel? _vm;
    private IGaltaroClient? _client;
    private ICurrentEntityService? _currentEntity;
    private IHubService? _hub;
    private DispatcherTimer? _optimizeTimer;

    // Id of the entity the open document tabs belong to.
    private int _tabEntityId = -1;

    // Tab header full names (used for responsive shortening) and loaded documents by id (for tab selection and image
    // save).
    private readonly Dictionary<TabViewItem, string> _tabFullNames = new();
    private readonly Dictionary<int, DocumentDto> _docsById = new();

    public DocumentControl()
    {
        this.InitializeComponent();
        this.Loaded += OnLoaded;
        this.Unloaded += OnUnloaded;
        // This runs on every Loaded, after OnLoaded because it is added later, so the services
        // resolved there are already set on the first load.
        this.Loaded += OnAttached;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Resolving the view model once matters because a fresh one on each reload would drop the
        // bound state, while the event wiring in OnAttached repeats.
        this.Loaded -= OnLoaded;
        // A region-scoped provider is preferred; the global locator is used only when the control
        // sits outside a navigation region.
        var sp = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        var vm = sp.GetRequiredService<DocumentViewModel>();
        DataContext = vm;

        _vm = vm;
        _client = sp.GetService<IGaltaroClient>();
        _currentEntity = sp.GetService<ICurrentEntityService>();
        _hub = sp.GetService<IHubService>();

        // Visibility drives the optimize indicator: flip the spinner on the instant the
        // optimizing strip is shown and restart the timer on it; stop the timer when the
        // strip collapses.
        OptimizingBorder.RegisterPropertyChangedCallback(UIElement.VisibilityProperty, OnOptimizingVisibilityChanged);
    }

    private void OnAttached(object sender, RoutedEventArgs e)
    {
        if (_hub != null)
        {
            // Unsubscribing first keeps one handler per event even though Loaded can fire again
            // after Unloaded.
            _hub.DocumentsChanged -= OnDocumentsChanged;
            _hub.DocumentsChanged += OnDocumentsChanged;
        }

        // An image was saved by the inline editor: write the edited bytes back into the server document.
        SharedViewer.ImageSaved -= OnImageSaved;
        SharedViewer.ImageSaved += OnImageSaved;

        // Documents follow the shared current entity: close all open preview tabs as soon as the
        // user switches which entity the app is working on.
        if (_currentEntity != null)
        {
            _currentEntity.CurrentEntityChanged -= OnCurrentEntityChanged;
            _currentEntity.CurrentEntityChanged += OnCurrentEntityChanged;
        }
        
    }

    private void OnCurrentEntityChanged(object? sender, CurrentEntityDto? entity)
    {
        // A missing entity maps to 0, and _tabEntityId starts at -1, so the first announcement
        // always clears, even when no entity is set.
        var newEntityId = entity?.Id ?? 0;
        // The event may be raised off the UI thread, and tabs and the viewer must only be touched
        // on it.
        DispatcherQueue.TryEnqueue(() =>
        {
            // Same entity re-announced: keep the open tabs.
            if (newEntityId == _tabEntityId) return;
            _tabEntityId = newEntityId;

            ClearTabs();
            // The optimize indicator belongs to the previous entity.
            StopOptimizeTimer();
        });
    }

    private void OnOptimizingVisibilityChanged(DependencyObject sender, DependencyProperty dp)
    {
        if (OptimizingBorder.Visibility == Visibility.Visible)
        {
            SetOptimizeSpinning(true);
            (_optimizeTimer ??= CreateOptimizeTimer()).Stop();
            _optimizeTimer.Start();
        }
        else
        {
            StopOptimizeTimer();
        }
    }

    private DispatcherTimer CreateOptimizeTimer()
    {
        var timer = new DispatcherTimer { Interval = OptimizeIndicatorTimeout };
        timer.Tick += (_, _) =>
        {
            // The timer is one-shot in effect: it stops itself so the idle note is not re-applied
            // every interval.
            StopOptimizeTimer();
            // No progress within the window — fall back to the idle note rather than spinning forever.
            SetOptimizeSpinning(false);
        };
        return timer;
    }

    private void SetOptimizeSpinning(bool spinning)
    {
        OptimizeSpinner.IsActive = spinning;
        OptimizeSpinner.Visibility = spinning ? Visibility.Visible : Visibility.Collapsed;
        OptimizeText.Text = spinning
            ? "Optimizing documents…"
            : "Some documents are still being processed.";
    }

    private void StopOptimizeTimer()
    {
        _optimizeTimer?.Stop();
    }


    private async void ViewSelector_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        if (_vm is null) return;
        // Toggle between the list and the thumbnail view.
        await _vm.Model.ShowThumbnails.SetAsync(sender.SelectedItem == ThumbViewItem);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_hub != null)
            _hub.DocumentsChanged -= OnDocumentsChanged;
        if (_currentEntity != null)
            _currentEntity.CurrentEntityChanged -= OnCurrentEntityChanged;
        SharedViewer.ImageSaved -= OnImageSaved;
        StopOptimizeTimer();
    }

    public void Dispose()
    {
        // Release the resources held by the shared viewer when Documents is left.
        SharedViewer.Dispose();
    }

    private async void OnImageSaved(object? sender, ImageSavedEventArgs e)
    {
        if (_client is null) return;

        try
        {
            // Keep the known document name; fall back to a generated name for documents not loaded here.
            var name = _docsById.TryGetValue(e.DocumentId, out var known) ? known.Name : $"image_{e.DocumentId}";

            await _client.GaltaroTenant.Document.ReplaceContentAsync(e.DocumentId, name, e.ContentType, e.Bytes);

            // Reflect the saved file in the open tab right away.
            var fresh = await _client.GaltaroTenant.Document.GetAsync(e.DocumentId);
            if (fresh is not null)
            {
                // The cache is updated even when the tab is not selected, so selecting it later
                // shows the saved content.
                _docsById[e.DocumentId] = fresh;
                // The viewer is reloaded only if this document's tab is still the selected one,
                // because the user may have switched tabs during the awaits.
                if (DocTabs.SelectedItem is TabViewItem { Tag: int id } && id == e.DocumentId)
                    SharedViewer.LoadDocument(fresh);
            }

            // Re-fetch the document list.
            if (_vm is not null) await _vm.Model.RefreshAsync();
        }
        catch (Exception ex)
        {
            // Every exception is caught here because it would otherwise escape an async void
            // handler.
            SafeUi.FireAndForget(async () => await new ContentDialog
            {
                Title = "The image could not be saved",
                Content = ex.Message,
                CloseButtonText = "OK",
                XamlRoot = XamlRoot,
            }.ShowAsync());
        }
    }

    private async void OnDocumentsChanged(object? sender, DocumentsChangedPayload payload)
    {
        if (_vm is null || _currentEntity is null) return;
        // Only react to changes that belong to the current entity.
        var current = await _currentEntity.CurrentEntity;
        // An Id of 0 or less means no entity is selected, so no refresh is needed.
        if (current is null || current.Id <= 0 || current.Id != payload.EntityId) return;

        // Hub handlers run on the receive-loop task; the refresh must run on the UI thread, so marshal before
        // kicking it off.
        DispatcherQueue.TryEnqueue(async () => await _vm.Model.RefreshAsync());
    }

    // Clicking a document in the list or thumbnail view opens it in a preview tab.
    private void Item_Click(object? sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is DocumentListItemVM vm && vm.Document is { } doc)
            OpenOrFocusTab(doc);
    }

    private void OpenOrFocusTab(DocumentDto doc)
    {
        // The document is cached before the tab lookup so a click always refreshes the stored
        // copy, even for an existing tab.
        _docsById[doc.Id] = doc;

        // Existing tab for this document → just select it.
        foreach (var item in DocTabs.TabItems)
        {
            if (item is TabViewItem tab && tab.Tag is int id && id == doc.Id)
            {
                DocTabs.SelectedItem = tab;
                MasterDetail.ShowDetail(true);
                return;
            }
        }

        var tabItem = new TabViewItem
        {
            Tag = doc.Id,
        };
        // Full name is shortened on demand by RecomputeTabHeaders (responsive to tab count and viewport width).
        _tabFullNames[tabItem] = System.IO.Path.GetFileNameWithoutExtension(DocumentContentTypeHelper.CleanDisplayName(doc.Name));

        DocTabs.TabItems.Add(tabItem);
        // Selecting the tab raises SelectionChanged, which loads the document from _docsById, so
        // the cache entry must exist first.
        DocTabs.SelectedItem = tabItem;
        RecomputeTabHeaders();
        MasterDetail.ShowDetail(true);
    }

    private void DocTabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (DocTabs.SelectedItem is TabViewItem { Tag: int docId } && _docsById.TryGetValue(docId, out var doc))
        {
            SharedViewer.Visibility = Visibility.Visible;
            SharedViewer.LoadDocument(doc);
        }
        else
        {
            // No tab / no mapped doc: nothing to preview.
            SharedViewer.Visibility = Visibility.Collapsed;
            SharedViewer.LoadDocument(null);
        }
    }

    private void DocTabs_TabCloseRequested(TabView sender, TabViewTabCloseRequestedEventArgs args)
    {
        if (args.Tab is { } tabItem)
        {
            // Both maps are cleaned before the tab goes, so closed tabs leave no names or
            // documents behind.
            _tabFullNames.Remove(tabItem);
            if (tabItem.Tag is int docId)
                _docsById.Remove(docId);
        }
        sender.TabItems.Remove(args.Tab);
        RecomputeTabHeaders();
        // With the last tab closed the detail pane is hidden as well.
        if (sender.TabItems.Count == 0)
        {
            // No tabs left, nothing displayed.
            SharedViewer.Visibility = Visibility.Collapsed;
            SharedViewer.LoadDocument(null);
            MasterDetail.ShowDetail(false);
        }
    }

    // Drops all preview tabs and returns the viewer to its empty state. Used when the underlying entity changes
    // (user picked a different contact/company or cleared it) — the previously open docs belong to the old
    // selection, so they're closed without opening a fresh tab.
    private void ClearTabs()
    {
        // Clearing the tabs first lets SelectionChanged find no selected tab, and the explicit
        // LoadDocument(null) below covers the case where it does not fire.
        DocTabs.TabItems.Clear();
        _tabFullNames.Clear();
        _docsById.Clear();
        SharedViewer.LoadDocument(null);
        // Drop the viewer's cached documents as well.
        SharedViewer.ClearPdfCache();
        SharedViewer.Visibility = Visibility.Collapsed;
        MasterDetail.ShowDetail(false);
    }

    // Responsive: when the tab strip gets wide, tabs have room → show more of each file name. When it narrows, names
    // shrink again.
    private void DocTabs_SizeChanged(object sender, SizeChangedEventArgs e) => RecomputeTabHeaders();

    private void RecomputeTabHeaders()
    {
        var count = DocTabs.TabItems.Count;
        if (count == 0) return;

        int maxChars;
        var tabWidth = DocTabs.ActualWidth;
        // ActualWidth is 0 before the first layout, so a fixed table by tab count is used until a
        // real width exists.
        if (tabWidth > 0)
            // ~7 px per char inside the fixed theme chrome (icon, padding, close button): 50 px chrome, clamped 6..40.
            maxChars = Math.Clamp((int)((tabWidth / count - 50) / 7), 6, 40);
        else
            maxChars = count <= 1 ? 40 : count <= 3 ? 20 : count <= 5 ? 13 : 9;

        foreach (var item in DocTabs.TabItems)
        {
            if (item is TabViewItem tab && _tabFullNames.TryGetValue(tab, out var full))
                tab.Header = ShortenName(full, maxChars);
        }
    }

    // Keeps the extension visible and truncates the part before it. If that part is longer than the budget it gets
    // cut so the tab can't push out the close button.
    private static string ShortenName(string name, int maxChars)
    {
        // Names that already fit are returned unchanged, so an empty name never reaches the
        // slicing below.
        if (name.Length <= maxChars) return name;
        var ext = System.IO.Path.GetExtension(name);
        var asset = name[..(name.Length - ext.Length)];
        // The budget never drops below one character, so a long extension still leaves at least
        // one leading character.
        var room = Math.Max(1, maxChars - ext.Length - 1); // -1 for ellipsis char
        // Example: "quarterly.pdf" with 10 characters keeps ".pdf", has room for 5, and gives
        // "quart….pdf", which is exactly 10 long.
        return room < asset.Length ? asset[..room] + "…" + ext : name;
    }

    // Opens the upload dialog for the current entity and refreshes the list when something was uploaded.
    // Fire-and-forget: nothing here needs to await the result.
    private void Add_Click(object sender, RoutedEventArgs e)
        => SafeUi.FireAndForget(async () =>
        {
            if (_client is null || _currentEntity is null || _vm is null) return;

            var current = await _currentEntity.CurrentEntity;
            // The upload dialog is not shown when no entity is selected.
            if (current is null || current.Id <= 0) return;

            var uploaded = await DocumentUploadDialog.ShowAsync(XamlRoot, _client, DocumentParentType.Entity, current.Id);
            // The list is refreshed only when the dialog reports an upload, so a cancelled dialog
            // causes no reload.
            if (uploaded) await _vm.Model.RefreshAsync();
        });
}
