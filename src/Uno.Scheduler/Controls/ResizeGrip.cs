/*
 * A transparent grid that turns pointer drags into resize events: ResizeStarted fires when a drag
 * begins, Resized fires on each move with the total offset since the start, and ResizeCompleted
 * fires when the drag ends.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Uno.Scheduler.Controls;

public class ResizeGrip : Grid
{
    public event EventHandler? ResizeStarted;
    public event EventHandler<Windows.Foundation.Point>? Resized;
    public event EventHandler? ResizeCompleted;

    public ResizeGrip()
    {
        ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeNorthwestSoutheast);
        // A transparent brush, unlike no background, lets the empty grid receive pointer input.
        Background = new SolidColorBrush(Colors.Transparent);
        // Manipulation events are raised only for the modes set here.
        ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY;
        ManipulationStarted += OnManipulationStarted;
        ManipulationDelta += OnManipulationDelta;
        ManipulationCompleted += OnManipulationCompleted;
    }

    private void OnManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
    {
        ResizeStarted?.Invoke(this, EventArgs.Empty);
    }

    private void OnManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
    {
        // The offset is cumulative, so two 5-pixel moves report 5 and then 10. Handlers should add
        // it to the size they saved at ResizeStarted.
        Resized?.Invoke(this, new Windows.Foundation.Point(e.Cumulative.Translation.X, e.Cumulative.Translation.Y));
    }

    private void OnManipulationCompleted(object sender, ManipulationCompletedRoutedEventArgs e)
    {
        ResizeCompleted?.Invoke(this, EventArgs.Empty);
    }
}
