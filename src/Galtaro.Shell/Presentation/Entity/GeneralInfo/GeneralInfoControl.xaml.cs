/*
 * Lays out a view model's card collections in up to three column panels, showing one, two or three
 * columns depending on width, and lets one card at a time be lifted into an animated overlay and
 * put back. On Loaded it resolves the entity service and logger, subscribes once to entity changes
 * and loads cards. An entity change clears every cache and panel and reloads. Each collection maps
 * by reference to one cached CardSelectorControl inside one Border, so resizes re-place existing
 * controls instead of creating new ones. While a card is expanded, `_expandedWrapper` is non-null
 * and column rebuilds are skipped.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Uno.Extensions.Reactive;
using Windows.Foundation;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Extensions;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class GeneralInfoControl : UserControl, IDisposable
{
    /// <summary>
    /// Captured in the constructor, so the control must be created on a UI thread. Entity-change
    /// events are marshaled back onto that thread through it.
    /// </summary>
    private readonly DispatcherQueue _dispatcher = DispatcherQueue.GetForCurrentThread();
    private ICurrentEntityService _entityService;
    private ILogger<GeneralInfoControl> _logger;
    /// <summary>
    /// Kept so Dispose can remove the same delegate, and so OnLoaded subscribes only once when
    /// Loaded fires repeatedly.
    /// </summary>
    private EventHandler<CurrentEntityDto> _currentEntityChangedHandler;


    /// <summary>
    /// Keyed by reference, so two collections with equal content still get separate controls.
    /// </summary>
    private readonly Dictionary<CardCollectionDto, CardSelectorControl> _collectionCache =
        new(new ReferenceComparer<CardCollectionDto>());

    /// <summary>
    /// One margin Border per card, reused across rebuilds. OnExpandRequested also uses it to find
    /// the element to move into the overlay.
    /// </summary>
    private readonly Dictionary<CardSelectorControl, Border> _wrapperByCard =
        new(new ReferenceComparer<CardSelectorControl>());

    /// <summary>
    /// Prevents attaching OnExpandRequested twice to the same card, which would run each expand or
    /// collapse twice.
    /// </summary>
    private readonly HashSet<CardSelectorControl> _hookedCards = new(new ReferenceComparer<CardSelectorControl>());

    /// <summary>
    /// `_originalParent` and `_originalIndex` record the panel and slot the expanded wrapper came
    /// from, so it can be restored in place. An index of -1 means no slot.
    /// </summary>
    private Panel _originalParent;
    private int _originalIndex = -1;
    private Border _expandedWrapper;
    private TranslateTransform _overlayTranslate;
    /// <summary>
    /// Wrapper's top-left corner in this control's coordinates, captured at expand time. It is the
    /// start point of the expand move and the end point of the collapse move.
    /// </summary>
    private Point _expandFromOffset;

    public GeneralInfoControl()
    {
        this.InitializeComponent();
        // Runs before Loaded, so the overlay already has a TranslateTransform when the first card
        // expands.
        this.EnsureOverlayTransforms();
        this.Loaded += this.OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        _entityService = this.GetService<ICurrentEntityService>();
        _logger = this.GetService<ILogger<GeneralInfoControl>>();

        if (_currentEntityChangedHandler is null)
        {
            // The event may be raised off the UI thread, so the work is enqueued on the
            // dispatcher. DataContext is read when the queued work runs, not when the event fires.
            // The returned task is discarded because OnEntityChangedAsync catches its own
            // exceptions.
            _currentEntityChangedHandler = (_, entity) =>
                _dispatcher.TryEnqueue(() =>
                {
                    if (this.DataContext is GeneralInfoViewModel vm)
                        _ = OnEntityChangedAsync(vm);
                });

            _entityService.CurrentEntityChanged += _currentEntityChangedHandler;
        }

        if (this.DataContext is GeneralInfoViewModel vm)
            await this.LoadCardsAsync(vm);
    }

    /// <summary>
    /// Setting the handler to null makes repeat calls do nothing. A later Loaded would subscribe
    /// again.
    /// </summary>
    public void Dispose()
    {
        if (_entityService is not null && _currentEntityChangedHandler is not null)
        {
            _entityService.CurrentEntityChanged -= _currentEntityChangedHandler;
            _currentEntityChangedHandler = null;
        }
    }

    private async Task OnEntityChangedAsync(GeneralInfoViewModel vm)
    {
        try
        {
            // Restores the expanded card without animation before the panels are cleared. It also
            // nulls `_expandedWrapper`, which would otherwise make RebuildColumnsAsync return
            // early.
            this.ForceCollapseExpanded();

            // Dropping all three maps means the new entity's collections get fresh controls and
            // fresh hooks.
            _collectionCache.Clear();
            _wrapperByCard.Clear();
            _hookedCards.Clear();
            this.Column0Panel?.Children.Clear();
            this.Column1Panel?.Children.Clear();
            this.Column2Panel?.Children.Clear();

            // LoadCardsAsync's finally block resets this flag to false, whether or not loading
            // succeeds.
            await vm.Model.IsCardsLoading.SetAsync(true);
            await vm.Model.CardsLoadFailed.SetAsync(false);
            await this.LoadCardsAsync(vm);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Entity change card rebuild failed");
            await vm.Model.CardsLoadFailed.SetAsync(true);
        }
    }

    private async Task LoadCardsAsync(GeneralInfoViewModel vm)
    {
        try
        {
            // A seeder failure is logged and flagged but does not stop layout. Columns are still
            // built from whatever the column collections return.
            try
            {
                await vm.Model.CardCollectionsSeeder;
            }
            catch (Exception ex)
            {
                _logger?.LogWarning(ex, "CardCollectionsSeeder failed");
                await vm.Model.CardsLoadFailed.SetAsync(true);
            }

            // Thresholds: 499 gives 1 column, 750 gives 2, and 1000 or more gives 3.
            // OnRootSizeChanged uses the same rule.
            var columnCount = this.ActualWidth < 500 ? 1 : this.ActualWidth < 1000 ? 2 : 3;
            await vm.Model.ColumnCount.SetAsync(columnCount);
            this.UpdateGridColumns(columnCount);
            await this.RebuildColumnsAsync(columnCount);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "LoadCardsAsync failed");
            await vm.Model.CardsLoadFailed.SetAsync(true);
        }
        finally
        {
            await vm.Model.IsCardsLoading.SetAsync(false);
        }
    }

    private void EnsureOverlayTransforms()
    {
        if (this.ExpandedOverlay is null) return;

        if (this.ExpandedOverlay.RenderTransform is TransformGroup tg)
        {
            _overlayTranslate = tg.Children.OfType<TranslateTransform>().FirstOrDefault();
            if (_overlayTranslate is null)
            {
                _overlayTranslate = new TranslateTransform();
                tg.Children.Add(_overlayTranslate);
            }

            return;
        }

        if (this.ExpandedOverlay.RenderTransform is ScaleTransform st)
        {
            TransformGroup newTg = new TransformGroup();
            newTg.Children.Add(st);
            _overlayTranslate = new TranslateTransform();
            newTg.Children.Add(_overlayTranslate);
            this.ExpandedOverlay.RenderTransform = newTg;
            return;
        }

        var newTransformGroup = new TransformGroup();
        newTransformGroup.Children.Add(new ScaleTransform { ScaleX = 0.96, ScaleY = 0.96 });
        _overlayTranslate = new TranslateTransform();
        newTransformGroup.Children.Add(_overlayTranslate);

        this.ExpandedOverlay.RenderTransform = newTransformGroup;
    }

    /// <summary>
    /// Recomputes the column count on every size change. For example, a new width of 1200 shows
    /// three columns and 600 shows two.
    /// </summary>
    private async void OnRootSizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (this.DataContext is not GeneralInfoViewModel vm) return;

        int columns = e.NewSize.Width < 500 ? 1 : e.NewSize.Width < 1000 ? 2 : 3;

        await vm.Model.ColumnCount.SetAsync(columns);
        this.UpdateGridColumns(columns);
        await RebuildColumnsAsync(columns);
    }

    /// <summary>
    /// Repopulates the panels from the model's three column collections. Collections for columns at
    /// or beyond visibleColumns are not placed, so with 2 visible, Column2Panel stays empty. It
    /// returns early while a card is expanded, because clearing the panels would invalidate the
    /// saved parent and index.
    /// </summary>
    private async Task RebuildColumnsAsync(int visibleColumns)
    {
        if (this.DataContext is not GeneralInfoViewModel vm) return;
        if (_expandedWrapper is not null) return;

        var column0 = (await vm.Model.Column0Collections)
                      ?? [];

        var column1 = (await vm.Model.Column1Collections)
                      ?? [];

        var column2 = (await vm.Model.Column2Collections)
                      ?? [];

        // Checked again after the awaits, because a card may have expanded while the model values
        // were being read.
        if (_expandedWrapper is not null ||
            this.Column0Panel is null || this.Column1Panel is null || this.Column2Panel is null)
            return;

        // Clearing all three panels detaches every cached wrapper, so CreateAndPlace can add each
        // one to its new panel. A wrapper can have only one parent.
        this.Column0Panel.Children.Clear();
        this.Column1Panel.Children.Clear();
        this.Column2Panel.Children.Clear();

        foreach (var col in column0)
            CreateAndPlace(col, this.Column0Panel);

        if (visibleColumns > 1)
            foreach (var col in column1)
                CreateAndPlace(col, this.Column1Panel);

        if (visibleColumns > 2)
            foreach (var col in column2)
                CreateAndPlace(col, this.Column2Panel);
    }

    private void UpdateGridColumns(int visibleColumns)
    {
        if (this.RootGrid?.ColumnDefinitions is null) return;

        // Hidden columns get zero pixel width. For example, visibleColumns 2 gives widths *, * and
        // 0. At most three definitions are touched.
        for (int i = 0; i < this.RootGrid.ColumnDefinitions.Count && i < 3; i++)
            this.RootGrid.ColumnDefinitions[i].Width = i < visibleColumns
                ? new GridLength(1, GridUnitType.Star)
                : new GridLength(0, GridUnitType.Pixel);
    }

    /// <summary>
    /// Create (once) a CardSelectorControl for this collection and place it in a panel.
    /// </summary>
    private void CreateAndPlace(CardCollectionDto coll, Panel panel)
    {
        // On a cache hit the existing control is reused, and Items keeps the value set when the
        // control was created.
        if (!_collectionCache.TryGetValue(coll, out var ctrl))
        {
            ctrl = this.CreateControl<CardSelectorControl>(() => new CardSelectorControl());
            ctrl.Items = coll.Cards;
            _collectionCache[coll] = ctrl;
        }

        this.HookCard(ctrl);

        if (!_wrapperByCard.TryGetValue(ctrl, out var wrapper))
        {
            wrapper = new Border
            {
                Margin = new Thickness(8),
                Child = ctrl
            };

            _wrapperByCard[ctrl] = wrapper;
        }
        else
        {
            // (If it had a parent from a previous panel, just re-parent it)
            if (wrapper.Child != ctrl)
            {
                wrapper.Child = ctrl;
            }
        }

        // Depends on RebuildColumnsAsync having cleared all panels first, so the wrapper has no
        // other panel parent.
        panel.Children.Add(wrapper);
    }

    private void HookCard(CardSelectorControl ctrl)
    {
        if (_hookedCards.Add(ctrl))
            ctrl.ExpandRequested += OnExpandRequested;
    }

    /// <summary>
    /// A true value moves the card's wrapper into the overlay and animates it in. A false value
    /// animates the overlay out and restores the wrapper to its panel. Cards with no recorded
    /// wrapper are ignored.
    /// </summary>
    private async void OnExpandRequested(object sender, bool expanded)
    {
        if (sender is not CardSelectorControl ctrl) return;
        if (!_wrapperByCard.TryGetValue(ctrl, out var wrapper)) return;

        EnsureOverlayTransforms();

        if (expanded)
        {
            // Set before any await, so a resize during the animation does not rebuild the columns.
            _expandedWrapper = wrapper;
            _originalParent = wrapper.Parent as Panel;
            // Index is captured before removal so the card can return to the same position among
            // its siblings.
            _originalIndex = _originalParent?.Children.IndexOf(wrapper) ?? -1;

            // Measured while the wrapper is still in the layout. After removal, this position
            // could no longer be read.
            var transform = wrapper.TransformToVisual(this);
            _expandFromOffset = transform.TransformPoint(new Point(0, 0));

            // Remove from original panel
            _originalParent?.Children.Remove(wrapper);

            // Add to overlay
            this.ExpandedPresenter.Content = wrapper;

            if (_overlayTranslate is not null)
            {
                // Starts the overlay at the card's on-screen position so the first frame does not
                // jump. For example, a card at (320, 140) begins at that offset and animates to
                // (0, 0).
                _overlayTranslate.X = _expandFromOffset.X;
                _overlayTranslate.Y = _expandFromOffset.Y;
            }

            this.ExpandedOverlay.Visibility = Visibility.Visible;
            this.ExpandedOverlay.IsHitTestVisible = true;
            await this.AnimateOverlayAsync(true);
        }
        else
        {
            // The card stays in the presenter until the fade-out finishes, so it is visible while
            // shrinking back.
            await this.AnimateOverlayAsync(false);

            this.ExpandedPresenter.Content = null;

            // Reinsert
            if (_originalParent is not null &&
                _originalIndex >= 0 && _originalIndex <= _originalParent.Children.Count)
            {
                // Insert at an index equal to Count appends. An index outside the range falls back
                // to Add.
                _originalParent.Children.Insert(_originalIndex, wrapper);
            }
            else
            {
                _originalParent?.Children.Add(wrapper);
            }

            this.ExpandedOverlay.Visibility = Visibility.Collapsed;
            this.ExpandedOverlay.IsHitTestVisible = false;

            _expandedWrapper = null;
            _originalParent = null;
            _originalIndex = -1;
        }
    }

    /// <summary>
    /// Performs the same restore as the collapse branch, but immediately. It also resets opacity,
    /// scale and translation to the collapsed starting values used by AnimateOverlayAsync.
    /// </summary>
    private void ForceCollapseExpanded()
    {
        if (_expandedWrapper is null) return;

        this.ExpandedPresenter.Content = null;

        if (_originalParent is not null &&
            _originalIndex >= 0 && _originalIndex <= _originalParent.Children.Count)
            _originalParent.Children.Insert(_originalIndex, _expandedWrapper);
        else
            _originalParent?.Children.Add(_expandedWrapper);

        this.ExpandedOverlay.Visibility = Visibility.Collapsed;
        this.ExpandedOverlay.Opacity = 0;
        this.ExpandedOverlay.IsHitTestVisible = false;
        if (this.OverlayScale is not null)
        {
            this.OverlayScale.ScaleX = 0.96;
            this.OverlayScale.ScaleY = 0.96;
        }

        if (_overlayTranslate is not null)
        {
            _overlayTranslate.X = 0;
            _overlayTranslate.Y = 0;
        }

        _expandedWrapper = null;
        _originalParent = null;
        _originalIndex = -1;
    }

    /// <summary>
    /// Builds one storyboard: opacity 0 to 1, scale 0.96 to 1 and offset to zero when expanding,
    /// and the reverse when collapsing. All parts run for 250 ms with ease-out. The move parts are
    /// added only when a TranslateTransform exists.
    /// </summary>
    private async Task AnimateOverlayAsync(bool expand)
    {
        var sb = new Storyboard();

        // Fade/zoom
        var fade = new DoubleAnimation
        {
            From = expand ? 0 : 1,
            To = expand ? 1 : 0,
            Duration = TimeSpan.FromMilliseconds(250),
            EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut }
        };
        Storyboard.SetTarget(fade, this.ExpandedOverlay);
        Storyboard.SetTargetProperty(fade, nameof(Border.Opacity));
        sb.Children.Add(fade);

        var scaleX = new DoubleAnimation
        {
            From = expand ? 0.96 : 1,
            To = expand ? 1 : 0.96,
            Duration = TimeSpan.FromMilliseconds(250),
            EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut },
            EnableDependentAnimation = true
        };
        Storyboard.SetTarget(scaleX, this.OverlayScale);
        Storyboard.SetTargetProperty(scaleX, nameof(ScaleTransform.ScaleX));
        sb.Children.Add(scaleX);

        var scaleY = new DoubleAnimation
        {
            From = expand ? 0.96 : 1,
            To = expand ? 1 : 0.96,
            Duration = TimeSpan.FromMilliseconds(250),
            EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut },
            EnableDependentAnimation = true
        };
        Storyboard.SetTarget(scaleY, this.OverlayScale);
        Storyboard.SetTargetProperty(scaleY, nameof(ScaleTransform.ScaleY));
        sb.Children.Add(scaleY);

        // Move (only if we have a transform)
        if (_overlayTranslate is not null)
        {
            var moveX = new DoubleAnimation
            {
                From = expand ? _expandFromOffset.X : 0,
                To = expand ? 0 : _expandFromOffset.X,
                Duration = TimeSpan.FromMilliseconds(250),
                EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut },
                EnableDependentAnimation = true
            };
            Storyboard.SetTarget(moveX, _overlayTranslate);
            Storyboard.SetTargetProperty(moveX, nameof(TranslateTransform.X));
            sb.Children.Add(moveX);

            var moveY = new DoubleAnimation
            {
                From = expand ? _expandFromOffset.Y : 0,
                To = expand ? 0 : _expandFromOffset.Y,
                Duration = TimeSpan.FromMilliseconds(250),
                EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut },
                EnableDependentAnimation = true
            };
            Storyboard.SetTarget(moveY, _overlayTranslate);
            Storyboard.SetTargetProperty(moveY, nameof(TranslateTransform.Y));
            sb.Children.Add(moveY);
        }

        sb.Begin();
        // Waits the same 250 ms instead of handling Completed, so callers resume once the
        // animation's duration has elapsed.
        await Task.Delay(250);
    }

    /// <summary>
    /// Compares by object identity and uses RuntimeHelpers.GetHashCode, so any value-equality
    /// overrides on the key types are ignored.
    /// </summary>
    private sealed class ReferenceComparer<T> : IEqualityComparer<T> where T : class
    {
        public bool Equals(T x, T y) => ReferenceEquals(x, y);

        public int GetHashCode(T obj) => RuntimeHelpers.GetHashCode(obj);
    }
}
