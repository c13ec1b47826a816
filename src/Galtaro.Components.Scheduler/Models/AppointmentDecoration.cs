using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// Permanent corner annotation on an appointment block.
/// </summary>
public sealed class AppointmentDecoration
{
    /// <summary>
    /// Decorations float at the left unless another position is chosen.
    /// </summary>
    public DecorationPosition Position { get; set; } = DecorationPosition.FloatLeft;

    public string? Text { get; set; }

    /// <summary>A glyph key (<c>"Document"</c>, <c>"InfoCircled"</c>, etc.).</summary>
    public string? Glyph { get; set; }

    /// <summary>A custom glyph font family for <see cref="Glyph"/>, or null for the default font.</summary>
    public FontFamily? GlyphFontFamily { get; set; }

    /// <summary>Encoded image (BMP/PNG/GIF/JPEG).</summary>
    public byte[]? Image { get; set; }

    /// <summary>Decorator alignment along the attachment edge.</summary>
    public DecorationAlignment Alignment { get; set; }

    /// <summary>Decorator offset.</summary>
    public int OffsetX { get; set; }
    /// <summary>
    /// Offsets are whole pixels, relative to the aligned position.
    /// </summary>
    public int OffsetY { get; set; }

    /// <summary>Decoration back/fore/border color.</summary>
    public Color? BackColor { get; set; }
    public Color? ForeColor { get; set; }
    public Color? BorderColor { get; set; }
    public bool Bold { get; set; }
    public double FontSize { get; set; } = 10;

    public string? Tooltip { get; set; }
}
