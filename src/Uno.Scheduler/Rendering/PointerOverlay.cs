using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Uno.Scheduler.Rendering;

/// <summary>
/// A canvas that tracks live pointer shape (resize / move cursor while a drag is in flight).
/// </summary>
internal sealed class PointerOverlay : Canvas
{
    private InputSystemCursorShape? _shape;

    public void SetCursorShape(InputSystemCursorShape? shape)
    {
        // Skips resetting ProtectedCursor when the shape is unchanged, so repeated pointer-move
        // updates do not create a new cursor each time.
        if (_shape == shape)
            return;

        _shape = shape;
        // Null clears the override and restores the default cursor.
        ProtectedCursor = shape is { } s ? InputSystemCursor.Create(s) : null;
    }
}
