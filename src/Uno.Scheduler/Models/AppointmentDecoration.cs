using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace Uno.Scheduler.Models;

public enum DecorationPosition
{
    /// <summary>Absolutely positioned over the tile body. Honours <see cref="AppointmentDecoration.Alignment"/> + offsets.</summary>
    Overlay,
    /// <summary>Docked against the leading (left / top) edge of the block, in <see cref="AppointmentDecoration.Alignment"/> row.</summary>
    FloatLeft,
    /// <summary>Docked against the trailing (right / bottom) edge of the block, in <see cref="AppointmentDecoration.Alignment"/> row.</summary>
    FloatRight,
}

public sealed class AppointmentDecoration
{
    /// <summary>Visible text — clock text, glyph fallback, or status label.</summary>
    public string? Text { get; set; }

    /// <summary>Optional font glyph (Segoe Fluent / Material Symbols).</summary>
    public string? Glyph { get; set; }

    /// <summary>Font family for <see cref="Glyph"/>.</summary>
    public FontFamily? GlyphFontFamily { get; set; }

    /// <summary>Optional bitmap thumbnail.</summary>
    public byte[]? Image { get; set; }

    /// <summary>
    /// Decorations dock to the leading edge unless told otherwise.
    /// </summary>
    public DecorationPosition Position { get; set; } = DecorationPosition.FloatLeft;

    public DecorationAlignment Alignment { get; set; }

    /// <summary>Pixel offset applied after alignment, in tile-space pixels.</summary>
    public int OffsetX { get; set; }
    /// <summary>
    /// Applied after alignment, in tile-space pixels like OffsetX.
    /// </summary>
    public int OffsetY { get; set; }

    /// <summary>
    /// Font size in device-independent pixels.
    /// </summary>
    public double FontSize { get; set; } = 10;

    public Color? BackColor { get; set; }
    public Color? ForeColor { get; set; }
    public Color? BorderColor { get; set; }

    public bool Bold { get; set; }

    public string? Tooltip { get; set; }
}
