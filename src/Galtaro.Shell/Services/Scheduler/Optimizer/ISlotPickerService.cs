namespace Galtaro.Shell.Services.Scheduler.Optimizer;

/// <summary>
/// The shared seam for opening the slot picker.
/// </summary>
public interface ISlotPickerService
{
    /// <summary>Most recent request.</summary>
    SlotPickerRequest Current { get; }

    /// <summary>Raised each time <see cref="Open"/> is called.</summary>
    event EventHandler? OpenRequested;
    /// <summary>Raised when the request changes.</summary>
    event EventHandler<SlotPickerRequest?>? RequestChanged;
    /// <summary>Raised when a picker booking lands, with the booked event's Id.</summary>
    event EventHandler<int>? Booked;

    /// <summary>
    /// Opens the picker at <paramref name="request"/>.
    /// </summary>
    void Open(SlotPickerRequest request);

    /// <summary>Called from the window's success path with the booked event's Id.</summary>
    void NotifyBooked(int eventId);
}
