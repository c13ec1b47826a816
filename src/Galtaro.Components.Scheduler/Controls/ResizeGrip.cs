/*
 * A drag handle that captures one pointer and reports how far it has moved since the press, as
 * start, ongoing-offset and completion events. Only one pointer is tracked at a time; all offsets
 * are measured in window coordinates, so they stay steady while the grip itself moves.
 */
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System;
using Windows.Foundation;

namespace Galtaro.Components.Scheduler.Controls;

internal sealed class ResizeGrip : Grid
{
  private uint? _pointerId;
  private Point _start;

  public ResizeGrip()
  {
    ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeNorthwestSoutheast);
    // A transparent brush, unlike no brush, makes the whole grid hit-testable.
    Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent);
    PointerPressed += OnPointerPressed;
    PointerMoved += OnPointerMoved;
    PointerReleased += OnPointerEnded;
    PointerCanceled += OnPointerEnded;
    PointerCaptureLost += OnPointerEnded;
  }

  public event EventHandler? ResizeStarted;

  public event EventHandler<Point>? Resized;

  public event EventHandler? ResizeCompleted;

  private void OnPointerPressed(object sender, PointerRoutedEventArgs e)
  {
    PointerPoint point = e.GetCurrentPoint(null);
    // Ignores a second pointer while one is tracked, and mouse presses other than the left button;
    // touch and pen pass.
    if (_pointerId.HasValue || (point.PointerDeviceType == PointerDeviceType.Mouse && !point.Properties.IsLeftButtonPressed))
    {
      return;
    }

    if (!CapturePointer(e.Pointer))
    {
      return;
    }

    _pointerId = e.Pointer.PointerId;
    _start = point.Position;
    e.Handled = true;
    ResizeStarted?.Invoke(this, EventArgs.Empty);
  }

  private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
  {
    if (_pointerId != e.Pointer.PointerId)
    {
      return;
    }

    // Relative to null gives window coordinates, independent of the grip's own position.
    var position = e.GetCurrentPoint(null).Position;
    e.Handled = true;
    // The offset is cumulative from the press: pressing at (100,50) and moving to (130,40) reports
    // (30,-10).
    Resized?.Invoke(this, new Point(position.X - _start.X, position.Y - _start.Y));
  }

  private void OnPointerEnded(object sender, PointerRoutedEventArgs e)
  {
    if (_pointerId != e.Pointer.PointerId)
    {
      return;
    }

    // Cleared before releasing, so a capture-lost event raised by the release finds no match and
    // ResizeCompleted fires once.
    _pointerId = null;
    ReleasePointerCapture(e.Pointer);
    e.Handled = true;
    ResizeCompleted?.Invoke(this, EventArgs.Empty);
  }
}
