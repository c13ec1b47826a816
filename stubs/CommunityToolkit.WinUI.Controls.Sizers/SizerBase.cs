// Stands in for CommunityToolkit.WinUI.Controls.Sizers (not served here): SizerBase, the dragged bar whose template
// is CommunityToolkit.WinUI.Controls.Sizers's SizerBase.xaml. It turns pointer drags into OnDragHorizontal/OnDragVertical calls and keeps the template's
// CommonStates and OrientationStates current.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;

namespace CommunityToolkit.WinUI.Controls;

public abstract partial class SizerBase : Control
{
    private bool _pointerInside;
    private bool _dragging;
    private UIElement? _dragReference;
    private Point _dragStart;

    protected SizerBase()
    {
        IsEnabledChanged += (_, _) => UpdateVisualStates(true);
        SizeChanged += (_, _) => UpdateVisualStates(false);
    }

    // Vertical: a vertical bar dragged sideways; Horizontal: a horizontal bar dragged up and down.
    protected abstract Orientation DragOrientation { get; }

    // The element the drag distance is measured against (it must not move with the drag itself).
    protected abstract UIElement? DragReference { get; }

    protected abstract bool OnDragStarting();

    protected abstract void OnDragHorizontal(double horizontalChange);

    protected abstract void OnDragVertical(double verticalChange);

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        UpdateVisualStates(false);
    }

    protected override void OnPointerEntered(PointerRoutedEventArgs e)
    {
        base.OnPointerEntered(e);
        _pointerInside = true;
        UpdateVisualStates(true);
    }

    protected override void OnPointerExited(PointerRoutedEventArgs e)
    {
        base.OnPointerExited(e);
        _pointerInside = false;
        UpdateVisualStates(true);
    }

    /// <summary>
    /// Drags come from raw pointer events, left button only, and no key moves the bar; the
    /// toolkit's SizerBase works from manipulation events and also resizes with the arrow keys.
    /// </summary>
    protected override void OnPointerPressed(PointerRoutedEventArgs e)
    {
        base.OnPointerPressed(e);
        if (!IsEnabled || _dragging || !e.GetCurrentPoint(this).Properties.IsLeftButtonPressed)
        {
            return;
        }

        _dragReference = DragReference;
        if (_dragReference is null || !OnDragStarting())
        {
            return;
        }

        _dragStart = e.GetCurrentPoint(_dragReference).Position;
        _dragging = CapturePointer(e.Pointer);
        e.Handled = true;
        UpdateVisualStates(true);
    }

    protected override void OnPointerMoved(PointerRoutedEventArgs e)
    {
        base.OnPointerMoved(e);
        if (!_dragging || _dragReference is null)
        {
            return;
        }

        var position = e.GetCurrentPoint(_dragReference).Position;
        if (DragOrientation == Orientation.Vertical)
        {
            OnDragHorizontal(position.X - _dragStart.X);
        }
        else
        {
            OnDragVertical(position.Y - _dragStart.Y);
        }

        e.Handled = true;
    }

    protected override void OnPointerReleased(PointerRoutedEventArgs e)
    {
        base.OnPointerReleased(e);
        if (_dragging)
        {
            ReleasePointerCapture(e.Pointer);
            EndDrag();
            e.Handled = true;
        }
    }

    protected override void OnPointerCaptureLost(PointerRoutedEventArgs e)
    {
        base.OnPointerCaptureLost(e);
        EndDrag();
    }

    private void EndDrag()
    {
        _dragging = false;
        _dragReference = null;
        UpdateVisualStates(true);
    }

    protected void UpdateVisualStates(bool useTransitions)
    {
        var common = !IsEnabled ? "Disabled" : _dragging ? "Pressed" : _pointerInside ? "PointerOver" : "Normal";
        VisualStateManager.GoToState(this, common, useTransitions);
        VisualStateManager.GoToState(this, DragOrientation == Orientation.Vertical ? "Vertical" : "Horizontal", useTransitions);
    }
}
