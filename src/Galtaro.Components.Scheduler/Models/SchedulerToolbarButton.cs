using System.Collections.Generic;
using System.Windows.Input;

namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// A toolbar palette button.
/// </summary>
public sealed class SchedulerToolbarButton
{
    /// <summary>The button's registration key.</summary>
    public string? Id { get; init; }

    /// <summary>A glyph key.</summary>
    public string? Glyph { get; init; }

    /// <summary>Encoded button image (BMP/PNG/GIF/JPEG), or <c>null</c> to use the glyph.</summary>
    public byte[]? Image { get; init; }

    /// <summary>
    /// Caption text shown beside or instead of the glyph.
    /// </summary>
    public string? Label { get; init; }

    public string? Tooltip { get; init; }

    /// <summary>Whether the button is available; <see langword="false"/> paints it disabled.</summary>
    public bool IsEnabled { get; init; } = true;

    /// <summary>
    /// <see langword="false"/> for a push button; <see langword="true"/> for a toggle button.
    /// </summary>
    public bool IsToggle { get; init; }

    /// <summary>The toggle state.</summary>
    public bool IsChecked { get; init; }

    /// <summary>Buttons with non-empty children render as a drop-down whose sub-buttons raise commands.</summary>
    public IReadOnlyList<SchedulerToolbarButton>? MenuItems { get; init; }

    /// <summary>The command raised when this button is clicked.</summary>
    public ICommand? Command { get; init; }

    /// <summary>Parameter passed to <see cref="Command"/>.</summary>
    public object? CommandParameter { get; init; }
}
