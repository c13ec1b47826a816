namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// The display state of a pin's deadline.
/// </summary>
public enum CorkboardDueState
{
    /// <summary>
    /// No deadline is set on the pin.
    /// </summary>
    None,

    /// <summary>Set and still in the future.</summary>
    Later,

    /// <summary>Set and due soon.</summary>
    DueSoon,

    /// <summary>Set and already past.</summary>
    Overdue,

    /// <summary>Completed.</summary>
    Done,
}
