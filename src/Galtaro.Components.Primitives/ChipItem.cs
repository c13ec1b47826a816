using Microsoft.UI.Xaml;

namespace Galtaro.Components.Primitives;

/// <summary>
/// A chip with a name, selection and exclusion state, an optional group label,
/// an optional short pill label and optional colours.
/// <c>IsSelected</c> and <c>IsExcluded</c> stay mutable while the chip is held.
/// </summary>
public sealed record ChipItem
{
    public int ChipId { get; init; }
    public required string Name { get; init; }
    /// <summary>
    /// Settable rather than init so selection can change on a chip already held in a collection.
    /// </summary>
    public bool IsSelected { get; set; }
    public bool IsExcluded { get; set; }
    /// <summary>
    /// Chips are removable unless set otherwise.
    /// </summary>
    public bool CanRemove { get; init; } = true;
    /// Group label.
    public string? GroupName { get; init; }
    /// Abbreviated label for the pill; falls back to Name.
    public string? PillName { get; init; }
    /// The text shown on the pill — PillName, falling back to Name.
    public string PillText => string.IsNullOrEmpty(PillName) ? Name : PillName;
    /// <summary>
    /// Null leaves the chip on its themed colours.
    /// </summary>
    public Windows.UI.Color? BackgroundColor { get; init; }
    public Windows.UI.Color? ForegroundColor { get; init; }
}
