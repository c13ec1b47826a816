/*
 * Builds the header strip for one DockItem and turns pointer and button input into events for the
 * owner. A grid holds the title, an optional pin button and an optional close button. The pin and
 * close buttons, and the pin glyph, are chosen from the item's values when the header is
 * constructed, while the title stays bound to the item. Pointer handlers share local state that
 * tracks a press and promotes it to a drag once the pointer moves far enough. The context menu is
 * rebuilt on every right-tap, so its entries follow the item's current flags.
 */
using System;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.UI;

namespace Galtaro.Components.Docking.Controls;

// Per-item header chrome: title, optional pin and close buttons, a context
// menu with Float / Pin / Close entries, and drag detection. Actions are
// exposed as events for the owner to handle.
internal sealed class DockItemHeader : Grid
{
    internal event EventHandler? CloseRequested;
    internal event EventHandler? PinRequested;
    internal event EventHandler? FloatRequested;
    internal event EventHandler<Point>? DragStarted;
    internal event Action<Point>? DragMoved;
    internal event EventHandler? DragCompleted;
    internal event EventHandler? DragCanceled;

    /// <summary>
    /// platformSupportsFloating is only consulted by the context menu, where it must be true
    /// alongside AllowFloat and a non-floating item for the Float entry to appear.
    /// </summary>
    internal DockItemHeader(DockItem item, bool platformSupportsFloating)
    {
        Height = 22;
        Background = new SolidColorBrush(Color.FromArgb(20, 128, 128, 128));

        // Manual drag detection on the header's pointer events. DragMoved
        // carries the delta from the press location while the pointer is captured.
        uint pressedPointer = 0;
        // These locals are shared by every pointer closure: pressed marks an active press,
        // dragging turns true only after the threshold is crossed, and pressedPointer makes the
        // handlers ignore any other pointer.
        bool pressed = false;
        bool dragging = false;
        Point pressLocal = default;

        // Both flags are cleared before any event is raised, so the header is idle again even if a
        // handler throws; a press that never became a drag ends silently, with no Completed or
        // Canceled event.
        void CommitDrag(bool commit)
        {
            bool wasDragging = dragging;
            pressed = false;
            dragging = false;
            if (!wasDragging)
            {
                return;
            }
            if (commit)
            {
                DragCompleted?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                DragCanceled?.Invoke(this, EventArgs.Empty);
            }
        }

        void CancelIfDragging()
        {
            if (pressed && dragging)
            {
                CommitDrag(commit: false);
            }
        }

        AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler((_, e) =>
        {
            // A second press while one is active is ignored, keeping the first pointer as the one
            // being tracked.
            if (pressed)
            {
                return;
            }
            pressed = true;
            dragging = false;
            pressedPointer = e.Pointer.PointerId;
            pressLocal = e.GetCurrentPoint(this).Position;
        }), handledEventsToo: true);

        AddHandler(UIElement.PointerMovedEvent, new PointerEventHandler((_, e) =>
        {
            if (!pressed || e.Pointer.PointerId != pressedPointer)
            {
                return;
            }
            var current = e.GetCurrentPoint(this).Position;
            // The delta is always measured from the original press point in header coordinates,
            // not from the previous move.
            var deltaLocal = new Point(current.X - pressLocal.X, current.Y - pressLocal.Y);

            if (!dragging)
            {
                // 6px Euclidean threshold before the gesture promotes from a click into a
                // drag.
                double threshold = 6.0;
                double dy = current.Y - pressLocal.Y;
                // Example: a move of (4, 4) gives 16 + 16 = 32, below 36, so it stays a click; a
                // move of (5, 4) gives 41 and promotes to a drag.
                if ((deltaLocal.X * deltaLocal.X) + (dy * dy) < threshold * threshold)
                {
                    return;
                }
                dragging = true;
                // Capture is taken only once the drag begins, so later moves and the release still
                // reach the header after the pointer leaves it; DragStarted gets the press point,
                // and DragMoved then fires in the same event with the first delta.
                CapturePointer(e.Pointer);
                DragStarted?.Invoke(this, pressLocal);
            }

            DragMoved?.Invoke(deltaLocal);
        }), handledEventsToo: true);

        AddHandler(UIElement.PointerReleasedEvent, new PointerEventHandler((_, e) =>
        {
            if (!pressed || e.Pointer.PointerId != pressedPointer)
            {
                return;
            }
            CommitDrag(commit: true);
        }), handledEventsToo: true);

        AddHandler(UIElement.PointerCanceledEvent, new PointerEventHandler((_, e) =>
        {
            if (!pressed || e.Pointer.PointerId != pressedPointer)
            {
                return;
            }
            CommitDrag(commit: false);
        }), handledEventsToo: true);

        // Leaving the header before the drag starts ends the press, since the release would
        // not be seen without capture.
        AddHandler(UIElement.PointerExitedEvent, new PointerEventHandler((_, e) =>
        {
            if (!pressed || dragging || e.Pointer.PointerId != pressedPointer)
            {
                return;
            }
            var p = e.GetCurrentPoint(this).Position;
            // Exit reports whose position is still inside the header's own bounds do not end the
            // press.
            if (p.X >= 0 && p.Y >= 0 && p.X < ActualWidth && p.Y < ActualHeight)
            {
                return;
            }
            CommitDrag(commit: false);
        }), handledEventsToo: true);

        PointerCaptureLost += (_, e) =>
        {
            // Only finalize when the state machine is mid-drag and the capture
            // ended at the header itself.
            if (!pressed || !dragging || e.Pointer.PointerId != pressedPointer)
            {
                return;
            }
            // Capture-lost events whose source is some other element are ignored.
            if (e.OriginalSource != this)
            {
                return;
            }
            var q = DispatcherQueue;
            // The cancel is queued on the dispatcher; if a release is handled before it runs,
            // CommitDrag has already cleared pressed, so CancelIfDragging does nothing. With no
            // queue, or a failed enqueue, the cancel runs immediately.
            bool enqueued = q?.TryEnqueue(() => CancelIfDragging()) == true;
            if (!enqueued)
            {
                CancelIfDragging();
            }
        };

        RightTapped += (_, e) =>
        {
            // An empty menu is never shown, and in that case the right-tap is left unhandled.
            var menu = new MenuFlyout();
            if (platformSupportsFloating && item.AllowFloat && !item.IsFloating)
            {
                var floatItem = new MenuFlyoutItem { Text = "Float" };
                floatItem.Click += (_, _) => FloatRequested?.Invoke(this, EventArgs.Empty);
                menu.Items.Add(floatItem);
            }
            if (item.ShowPinToggle)
            {
                // The label reads IsPinned at the moment of the right-tap; a click only raises
                // PinRequested and leaves the toggle itself to the owner.
                var pinItem = new MenuFlyoutItem { Text = item.IsPinned ? "Unpin (auto-hide)" : "Pin" };
                pinItem.Click += (_, _) => PinRequested?.Invoke(this, EventArgs.Empty);
                menu.Items.Add(pinItem);
            }
            if (item.CanClose)
            {
                var closeItem = new MenuFlyoutItem { Text = "Close" };
                closeItem.Click += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
                menu.Items.Add(closeItem);
            }
            if (menu.Items.Count == 0)
            {
                return;
            }
            menu.ShowAt(this, e.GetPosition(this));
            e.Handled = true;
        };

        // Layout: title fills the leftover width, then the pin button (when
        // ShowPinToggle is true), then the close button (when CanClose is true).

        ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        // Auto-sized columns take no width when their button is not added, so the title keeps the
        // full row.
        ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        // Title text, trimmed with ellipsis when it overflows the available width.
        var titleText = new TextBlock
        {
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(10, 0, 8, 0),
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap
        };
        // A one-way binding lets the title text follow later changes to the item's Title.
        titleText.SetBinding(TextBlock.TextProperty, new Binding
        {
            Source = item,
            Path = new PropertyPath(nameof(DockItem.Title)),
            Mode = BindingMode.OneWay
        });
        SetColumn(titleText, 0);
        Children.Add(titleText);

        if (item.ShowPinToggle)
        {
            // The glyph and tooltip come from IsPinned at construction time; this button is not
            // rebound when IsPinned changes later.
            var pin = BuildIconButton(item.IsPinned ? "\uE718" : "\uE77A", item.IsPinned ? "Unpin (auto-hide)" : "Pin");
            pin.Click += (_, _) => PinRequested?.Invoke(this, EventArgs.Empty);
            SetColumn(pin, 1);
            Children.Add(pin);
        }

        // Rightmost column — close button. CanClose=false hides it, as well as
        // the context-menu Close entry.
        if (item.CanClose)
        {
            var close = BuildButton("✕", "Close");
            close.Click += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
            SetColumn(close, 2);
            Children.Add(close);
        }
    }

    /// <summary>
    /// Produces a borderless, transparent 22 by 22 button that shows the glyph as plain text at
    /// size 11, with the tooltip attached.
    /// </summary>
    internal static Button BuildButton(string glyph, string tooltip)
    {
        var btn = new Button
        {
            Width = 22,
            Height = 22,
            Padding = new Thickness(0),
            Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
            BorderThickness = new Thickness(0),
            Content = new TextBlock
            {
                Text = glyph,
                FontSize = 11,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            }
        };
        ToolTipService.SetToolTip(btn, tooltip);
        return btn;
    }

    // Same chrome as BuildButton, with a FontIcon glyph as content.
    internal static Button BuildIconButton(string glyph, string tooltip)
    {
        var btn = new Button
        {
            Width = 22,
            Height = 22,
            Padding = new Thickness(0),
            Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
            BorderThickness = new Thickness(0),
            Content = new FontIcon
            {
                Glyph = glyph,
                FontSize = 10,
            }
        };
        ToolTipService.SetToolTip(btn, tooltip);
        return btn;
    }
}
