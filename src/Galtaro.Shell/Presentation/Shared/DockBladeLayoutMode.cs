namespace Galtaro.Shell.Presentation.Shared;

/// <summary>How a Blade reveals itself in its dock: always split, or hidden until something is selected.</summary>
public enum DockBladeLayoutMode
{
    /// <summary>
    /// SelectionReveals keeps the detail pane hidden until a selection exists.
    /// </summary>
    AlwaysSplit,
    SelectionReveals
}
