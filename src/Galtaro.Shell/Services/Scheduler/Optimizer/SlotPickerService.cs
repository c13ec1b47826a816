using Galtaro.Data.Dto.Events;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Scheduler.Optimizer;

/// <summary>
/// What the calendar optimizer was opened for: find slots for an entity's
/// booking of a given event type. <paramref name="EntityId"/> may be 0 for
/// entity-less types; the name is for the picker's header.
/// </summary>
public sealed record SlotPickerRequest(int EntityId, string? EntityName, EventTypeDto EventType);

/// <summary>
/// Handoff between callers and the calendar optimizer. <see cref="Open"/>
/// only announces - showing the optimizer is the shell's business.
/// </summary>
public sealed class SlotPickerService : ISlotPickerService, ISessionScoped
{
    public SlotPickerRequest? Current { get; private set; }

    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        // Sign-out drops the pending request so the next session doesn't reopen the optimizer for
        // the previous user's entity.
        Current = null;
        return ValueTask.CompletedTask;
    }

    /// <summary>Raised when something asks to open the optimizer.</summary>
    public event EventHandler? OpenRequested;

    /// <summary>
    /// Raised on every <see cref="Open"/> so the open view can pick up the
    /// new request.
    /// </summary>
    public event EventHandler<SlotPickerRequest>? RequestChanged;

    /// <summary>Raised when the optimizer books a slot to an event.</summary>
    public event EventHandler<int>? Booked;

    public void Open(SlotPickerRequest request)
    {
        // Current is set before either event fires, so handlers can read it. RequestChanged goes
        // first so an already-open view loads the new request before the shell shows the
        // optimizer.
        Current = request;
        RequestChanged?.Invoke(this, request);
        OpenRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Carries the id of the event the slot was booked to; nothing is stored here.
    /// </summary>
    public void NotifyBooked(int eventId) => Booked?.Invoke(this, eventId);
}
