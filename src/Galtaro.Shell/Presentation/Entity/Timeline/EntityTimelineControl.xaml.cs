/*
 * Hosts a timeline list beside a master-detail pane that shows either an event editor or a message
 * detail, with category filter toggles, a sort switch and a full-screen image overlay. On the
 * first Loaded it takes its view models from the region's service provider and wires the editor
 * and message events. It also subscribes to the selected-event and selected-message feeds; each
 * feed pushes the chosen item into its detail view and then opens or closes the pane. A list
 * selection change first asks EnsureCanLeaveEditorAsync, and a refusal puts the previous item back
 * without running the handler again. Unloading detaches the entity-service and pane-dismiss
 * handlers, and a one-shot reload handler attaches them again.
 */
using System;
using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Automation;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Shell.Presentation.Entity.Timeline.Providers;
using Galtaro.Shell.Presentation.Events;
using Galtaro.Shell.Services;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Shell.Presentation.Entity.Timeline;

public sealed partial class EntityTimelineControl : UserControl
{
    /// <summary>
    /// Kept so OnUnloaded and OnReloaded can detach and reattach OnEventsChanged; null when the
    /// provider has no ICurrentEntityService.
    /// </summary>
    private ICurrentEntityService? _entityService;
    private EventEditorViewModel? _editorVm;
    /// <summary>
    /// True only while SetSelectionSuppressed writes SelectedItem, so TimelineList_SelectionChanged
    /// ignores that write and does not run the leave check again.
    /// </summary>
    private bool _suppressSelectionChanged;
    /// <summary>
    /// The last list item whose selection was accepted, written back to the list when leaving the
    /// editor is refused.
    /// </summary>
    private object? _lastSelectedItem;

    public EntityTimelineControl()
    {
        this.InitializeComponent();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unhooked at once, so the view models, lambdas and feed subscriptions are set up only
        // once; later loads go to OnReloaded instead.
        Loaded -= OnLoaded;
        // The region's provider is used when there is one; otherwise the global locator supplies
        // the services.
        var sp = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;

        var vm = sp.GetRequiredService<EntityTimelineViewModel>();
        DataContext = vm;
        // Set on the list itself, as on the editor below: opening the pane rebuilds the dock host, which
        // takes the list out of the tree for a moment, and an inherited DataContext would empty its
        // ItemsSource and clear the selection (read as "leave the event" and the pane closed again).
        TimelineList.DataContext = vm;

        var editorVm = sp.GetRequiredService<EventEditorViewModel>();
        _editorVm = editorVm;
        EventEditor.DataContext = editorVm;

        // The detail area is shown but starts closed; the pane opens only through
        // UpdatePaneOpenState once something is selected.
        MasterDetail.ShowDetail(true);
        MasterDetail.SetPaneOpen(false);
        // Removing before adding leaves exactly one subscription even if this code runs against an
        // already wired pane.
        MasterDetail.PaneDismissRequested -= OnPaneDismissRequested;
        MasterDetail.PaneDismissRequested += OnPaneDismissRequested;

        // Closing is abandoned when EnsureCanLeaveEditorAsync returns false; otherwise the pane
        // closes and the selection is cleared before the list refreshes.
        EventEditor.CloseRequested += async (_, _) =>
        {
            if (!await EnsureCanLeaveEditorAsync())
            {
                return;
            }
            await ClosePaneAsync();
            await vm.Model.RefreshAsync();
        };
        EventEditor.Saved += async (_, _) =>
        {
            await vm.Model.RefreshAsync();
        };

        _entityService = sp.GetService<ICurrentEntityService>();
        if (_entityService != null)
        {
            _entityService.EventsChanged += OnEventsChanged;
        }

        MessageDetail.CloseRequested += async (_, _) =>
        {
            await ClosePaneAsync();
        };
        // Blank urls are ignored; a tapped image opens in the same overlay that
        // AttachmentTile_Tapped uses, set up on the dispatcher queue.
        MessageDetail.MediaTapped += (_, url) =>
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            DispatcherQueue.TryEnqueue(() =>
            {
                ExpandedImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new Uri(url));
                ExpandedImageUri = new Uri(url);
                IsImageExpanded = true;
                BeginOverlayAnimation();
            });
        };

        // Each event selected in the timeline model is first loaded into the editor model with the
        // feed's cancellation token, and only then is the view updated on the UI thread; a null
        // selection collapses the editor.
        vm.Model.SelectedEvent.ForEach(async (selected, ct) =>
        {
            await editorVm.Model.SetEventAsync(selected, ct);

            DispatcherQueue.TryEnqueue(() =>
            {
                EventEditor.LoadEvent(selected);
                EventEditor.Visibility = selected != null ? Visibility.Visible : Visibility.Collapsed;
                UpdatePaneOpenState();
            });
        });

        // The message path has no model to load, so the callback only queues the view update; a
        // null message collapses the detail.
        vm.Model.SelectedMessage.ForEach(async (selected, ct) =>
        {
            await Task.CompletedTask;
            DispatcherQueue.TryEnqueue(() =>
            {
                MessageDetail.MessageItem = selected;
                MessageDetail.Visibility = selected != null ? Visibility.Visible : Visibility.Collapsed;
                UpdatePaneOpenState();
            });
        });
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_entityService != null)
        {
            _entityService.EventsChanged -= OnEventsChanged;
        }
        MasterDetail.PaneDismissRequested -= OnPaneDismissRequested;
        // Remove-then-add keeps a single OnReloaded, however many times the control is unloaded
        // before it loads again.
        Loaded -= OnReloaded;
        Loaded += OnReloaded;
    }

    private void OnReloaded(object sender, RoutedEventArgs e)
    {
        // One-shot: it removes itself, and the next OnUnloaded adds it back.
        Loaded -= OnReloaded;
        if (_entityService != null)
        {
            _entityService.EventsChanged -= OnEventsChanged;
            _entityService.EventsChanged += OnEventsChanged;
        }
        MasterDetail.PaneDismissRequested -= OnPaneDismissRequested;
        MasterDetail.PaneDismissRequested += OnPaneDismissRequested;
    }

    private void OnEventsChanged(object? sender, EventArgs e)
    {
        // The DataContext check runs when the queued work executes, so a control whose DataContext
        // is no longer the timeline view model skips the refresh.
        DispatcherQueue.TryEnqueue(async () =>
        {
            if (DataContext is EntityTimelineViewModel vm)
            {
                await vm.Model.RefreshAsync();
            }
        });
    }

    private void UpdatePaneOpenState()
    {
        // The pane stays open while either detail is visible. For example, if an event is selected
        // and the message feed then reports null, the editor is still visible, so the pane stays
        // open.
        var hasSelection = EventEditor.Visibility == Visibility.Visible
            || MessageDetail.Visibility == Visibility.Visible;
        MasterDetail.SetPaneOpen(hasSelection);
    }

    private async Task ClosePaneAsync()
    {
        // Clearing the list selection under suppression stops this programmatic change from
        // reaching TimelineList_SelectionChanged and the leave check again.
        SetSelectionSuppressed(null);
        MasterDetail.SetPaneOpen(false);
        if (DataContext is EntityTimelineViewModel vm)
        {
            await vm.Model.ClearSelectionAsync();
        }
    }

    private void SetSelectionSuppressed(object? item)
    {
        // The finally block resets the flag even if setting SelectedItem throws, so later user
        // selections are never ignored.
        _suppressSelectionChanged = true;
        try
        {
            TimelineList.SelectedItem = item;
            _lastSelectedItem = item;
        }
        finally
        {
            _suppressSelectionChanged = false;
        }
    }

    private async void OnPaneDismissRequested(object? sender, System.ComponentModel.CancelEventArgs e)
    {
        // The pane's own dismiss is always cancelled; the pane closes only through ClosePaneAsync
        // after the editor check, so the pane and the model's selection stay in step.
        e.Cancel = true;
        if (await EnsureCanLeaveEditorAsync())
        {
            await ClosePaneAsync();
        }
    }

    private async void TimelineList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelectionChanged)
        {
            return;
        }

        var ctx = this.DataContext as EntityTimelineViewModel;
        if (ctx == null)
        {
            return;
        }

        var lv = sender as ListView;
        var selected = lv?.SelectedItem as EntityTimelineItemDto;

        // The check runs before _lastSelectedItem is updated, so on a refusal the previously
        // accepted item is restored.
        if (!await EnsureCanLeaveEditorAsync())
        {
            SetSelectionSuppressed(_lastSelectedItem);
            return;
        }
        _lastSelectedItem = lv?.SelectedItem;

        // EventStart with an EventId above zero loads the full event for the editor. EventStart
        // with an EventId of 0 or null closes the pane, as do Checkpoint, unknown types and a null
        // selection, such as a cleared list.
        switch (selected?.ItemType)
        {
            case TimelineItemType.EventStart:
                if (selected!.EventId is > 0)
                {
                    var eventDto = await ctx.Model.LoadEventForDetailAsync(selected.EventId.Value);
                    // The message is cleared before the event is selected, so only one detail is
                    // selected in the model at the end.
                    await ctx.Model.SelectMessageAsync(null);
                    await ctx.Model.SelectEventAsync(eventDto);
                }
                else
                {
                    await ClosePaneAsync();
                }
                break;
            case TimelineItemType.MessageInfo:
                await ctx.Model.SelectEventAsync(null);
                await ctx.Model.SelectMessageAsync(selected);
                break;
            case TimelineItemType.Checkpoint:
                await ClosePaneAsync();
                break;
            default:
                await ClosePaneAsync();
                break;
        }
    }

    private void FilterToggle_Loaded(object sender, RoutedEventArgs e)
    {
        var vm = this.DataContext as EntityTimelineViewModel;
        if (vm == null)
        {
            return;
        }

        if (sender is not ToggleButton toggle)
        {
            return;
        }

        var key = toggle.Tag as string;
        if (string.IsNullOrEmpty(key))
        {
            return;
        }

        // The initial checked state comes from the model's initial category keys; later changes
        // come only through FilterToggle_Click.
        toggle.IsChecked = vm.Model.InitialActiveCategoryKeys.Contains(key);

        // 設定首尾 provider 的圓角
        if (toggle.DataContext is ITimelineCategoryProvider prov)
        {
            var list = vm.Model.Providers;
            var idx = list.IndexOf(prov);
            var count = list.Count;
            // With three providers, index 0 gets left-rounded corners, index 2 right-rounded and
            // index 1 square; a single provider is rounded on all four corners. With more than one
            // provider, an item not found in the list (index -1) falls through to square corners.
            toggle.CornerRadius = count <= 1
                ? new CornerRadius(4)
                : idx == 0
                    ? new CornerRadius(4, 0, 0, 4)
                    : idx == count - 1
                        ? new CornerRadius(0, 4, 4, 0)
                        : new CornerRadius(0);
        }
    }

    private void FilterToggle_Click(object sender, RoutedEventArgs e)
    {
        var vm = this.DataContext as EntityTimelineViewModel;
        if (vm == null)
        {
            return;
        }

        if (sender is not ToggleButton toggle)
        {
            return;
        }

        var key = toggle.Tag as string;
        if (string.IsNullOrEmpty(key))
        {
            return;
        }

        // A null IsChecked counts as inactive; the update is not awaited, so the click handler
        // returns at once.
        var active = toggle.IsChecked == true;
        _ = vm.Model.SetCategoryActiveAsync(key, active);
    }

    private void SortSegmented_Loaded(object sender, RoutedEventArgs e)
    {
        var vm = this.DataContext as EntityTimelineViewModel;
        if (vm == null)
        {
            return;
        }

        if (sender is not CommunityToolkit.WinUI.Controls.Segmented segmented)
        {
            return;
        }

        // 依據 vm.InitialSortDescending 設定初始索引
        segmented.SelectedIndex = vm.Model.InitialSortDescending ? 0 : 1;
    }

    private void SortSegmented_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var vm = this.DataContext as EntityTimelineViewModel;
        if (vm == null)
        {
            return;
        }

        if (sender is not CommunityToolkit.WinUI.Controls.Segmented segmented)
        {
            return;
        }

        if (segmented.SelectedItem is CommunityToolkit.WinUI.Controls.SegmentedItem item)
        {
            var tag = item.Tag as string;
            if (tag == null) return;
            // The tag "desc" in any letter case sorts descending, and any other tag ascending;
            // index 0 is the descending item, matching SortSegmented_Loaded.
            var desc = string.Equals(tag, "desc", StringComparison.OrdinalIgnoreCase);
            _ = vm.Model.SortDescending.SetAsync(desc, CancellationToken.None);
        }
    }

    /// <summary>
    /// Read and written through the dependency property system, so the overlay's visibility can
    /// follow it through bindings.
    /// </summary>
    public bool IsImageExpanded
    {
        get => (bool)GetValue(IsImageExpandedProperty);
        set => SetValue(IsImageExpandedProperty, value);
    }

    public ImageSource? ExpandedImageSource
    {
        get => (ImageSource?)GetValue(ExpandedImageSourceProperty);
        set => SetValue(ExpandedImageSourceProperty, value);
    }

    public Uri? ExpandedImageUri
    {
        get => (Uri?)GetValue(ExpandedImageUriProperty);
        set => SetValue(ExpandedImageUriProperty, value);
    }

    private void AttachmentTile_Tapped(object sender, TappedRoutedEventArgs e)
    {
        string? url = null;
        // The url comes from the image's DataContext first and falls back to the UriSource of its
        // bitmap source; taps on anything other than an Image, or on an image with no usable url,
        // do nothing.
        if (sender is Microsoft.UI.Xaml.Controls.Image img)
        {
            url = ExtractUrl(img.DataContext);
            if (url == null && img.Source is Microsoft.UI.Xaml.Media.Imaging.BitmapImage bmp && bmp.UriSource != null)
            {
                url = bmp.UriSource.ToString();
            }
        }
        if (string.IsNullOrWhiteSpace(url))
        {
            return;
        }
        ExpandedImageSource = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new Uri(url));
        ExpandedImageUri = new Uri(url);
        IsImageExpanded = true;
        BeginOverlayAnimation();
    }

    /// <summary>
    /// Matches are tried in order: a non-blank string, a Uri, an IHasUrl with a non-blank Url, then
    /// an IHasUri with a non-null Uri; anything else yields null.
    /// </summary>
    private static string? ExtractUrl(object? ctx) => ctx switch
    {
        string s when !string.IsNullOrWhiteSpace(s) => s,
        Uri u => u.ToString(),
        IHasUrl { Url: { } u } when !string.IsNullOrWhiteSpace(u) => u,
        IHasUri { Uri: { } u } => u.ToString(),
        _ => null
    };

    private void OnOverlayBackClicked(object sender, RoutedEventArgs e)
    {
        // Closing resets all three properties at once, with no reverse animation.
        IsImageExpanded = false;
        ExpandedImageSource = null;
        ExpandedImageUri = null;
    }

    private void BeginOverlayAnimation()
    {
        // Returns quietly when the named overlay or its scale transform cannot be found, leaving
        // the overlay without an animation.
        if (ImageOverlay is not { } overlay || OverlayScale is not { } scale)
        {
            return;
        }

        // The opacity animation has no From value, so the 0 set here is where the fade starts.
        overlay.Opacity = 0;
        scale.ScaleX = 0.58;
        scale.ScaleY = 0.58;

        Storyboard board = new();
        DoubleAnimation opacityAnim = new()
        {
            To = 1,
            Duration = TimeSpan.FromMilliseconds(260)
        };
        Storyboard.SetTarget(opacityAnim, overlay);
        Storyboard.SetTargetProperty(opacityAnim, nameof(UIElement.Opacity));
        board.Children.Add(opacityAnim);

        DoubleAnimation scaleXAnim = new()
        {
            From = 0.8,
            To = 1,
            Duration = TimeSpan.FromMilliseconds(260)
        };
        DoubleAnimation scaleYAnim = new()
        {
            From = 0.8,
            To = 1,
            Duration = TimeSpan.FromMilliseconds(260)
        };
        Storyboard.SetTarget(scaleXAnim, scale);
        Storyboard.SetTarget(scaleYAnim, scale);
        Storyboard.SetTargetProperty(scaleXAnim, nameof(ScaleTransform.ScaleX));
        Storyboard.SetTargetProperty(scaleYAnim, nameof(ScaleTransform.ScaleY));
        board.Children.Add(scaleXAnim);
        board.Children.Add(scaleYAnim);

        // The fade and both scale animations run together over the same 260 ms.
        board.Begin();
    }
}
