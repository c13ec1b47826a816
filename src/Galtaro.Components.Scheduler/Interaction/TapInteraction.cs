// Click interactions: attaches tap, double-tap and right-tap handlers to drawn elements
// and reports the appointment or empty day under them to the host.

using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Models;
using Windows.Foundation;

namespace Galtaro.Components.Scheduler.Interaction;

/// <summary>
/// Reports taps on elements drawn elsewhere. Appointment handlers mark taps handled before
/// empty-day handlers see them.
/// </summary>
internal sealed class TapInteraction
{
    public Action<AppointmentModel, bool>? Click { get; init; }

    public Action<AppointmentModel>? DoubleClick { get; init; }

    public Action<AppointmentModel, Point?>? Context { get; init; }

    public Action<EmptySlotSelectedArgs>? EmptyClick { get; init; }

    public Action<EmptySlotSelectedArgs>? EmptyDoubleClick { get; init; }

    // Attaches to an appointment-drawn element (a month cell, or a layout block).
    // e.Handled stops the tap from bubbling to the elements beneath.
    public void AttachAppointment(UIElement element, AppointmentModel appointment)
    {
        // The lambdas capture the element and appointment, and they are never removed. Attaching
        // twice to the same element reports each tap twice.
        element.Tapped += (_, e) =>
        {
            e.Handled = true;
            Click?.Invoke(appointment, IsCtrlDown());
        };
        element.DoubleTapped += (_, e) =>
        {
            e.Handled = true;
            DoubleClick?.Invoke(appointment);
        };
        element.RightTapped += (_, e) =>
        {
            e.Handled = true;
            // The context position is relative to the window content, or null when the element has
            // no XamlRoot.
            Context?.Invoke(appointment, RootPosition(element, e.GetPosition));
        };
    }

    // Attaches to an element standing for an empty day; it reports the day (as an all-day
    // slot) and resource so the host can create an appointment there. Taps already
    // handled by a child are ignored, which prevents a duplicate.
    public void AttachEmptyDay(UIElement element, DateTime day, object? resourceId)
    {
        element.Tapped += (_, e) =>
        {
            // An appointment child has already handled the tap, so the day does not also report an
            // empty click.
            if (e.Handled) return;
            e.Handled = true;
            EmptyClick?.Invoke(Slot(day, resourceId, RootPosition(element, e.GetPosition)));
        };
        element.DoubleTapped += (_, e) =>
        {
            if (e.Handled) return;
            e.Handled = true;
            EmptyDoubleClick?.Invoke(Slot(day, resourceId, RootPosition(element, e.GetPosition)));
        };
    }

    private static EmptySlotSelectedArgs Slot(DateTime day, object? resourceId, Point? position) =>
        new() { Start = day.Date, ResourceId = resourceId, IsAllDay = true, Position = position };

    private static Point? RootPosition(UIElement element, Func<UIElement, Point> getPosition)
    {
        var root = element.XamlRoot?.Content;
        return root is null ? null : getPosition(root);
    }

    /// <summary>
    /// The key state is read at tap time, not at press time.
    /// </summary>
    private static bool IsCtrlDown() =>
        (Microsoft.UI.Input.InputKeyboardSource
            .GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control) &
         Windows.UI.Core.CoreVirtualKeyStates.Down) == Windows.UI.Core.CoreVirtualKeyStates.Down;
}
