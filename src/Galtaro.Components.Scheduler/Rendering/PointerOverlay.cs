using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Components.Scheduler.Rendering;

/// A hit-testable surface for scheduler pointer interactions that can
/// change the system cursor shape shown over it.
internal sealed class PointerOverlay : Canvas
{
    private InputSystemCursorShape? _shape;

    public void SetCursorShape(InputSystemCursorShape? shape)
    {
        // Skips re-creating a cursor when the shape is unchanged, as this may be called on every
        // pointer move.
        if (_shape == shape)
        {
            return;
        }

        _shape = shape;
        // Null restores the default cursor.
        ProtectedCursor = shape is { } s ? InputSystemCursor.Create(s) : null;
    }
}
