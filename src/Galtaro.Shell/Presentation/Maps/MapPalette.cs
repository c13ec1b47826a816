using System;
using Mapsui.Styles;

namespace Galtaro.Shell.Presentation.Maps;

/// <summary>
/// Shared color parsing/conversion for the map pane controls: converting
/// Mapsui <see cref="Mapsui.Styles.Color"/> values to WinUI colors, lightening swatches and
/// parsing '#RRGGBB' legend values, returning null for empty/unparseable strings.
/// </summary>
public static class MapPalette
{
    /// <summary>Parses '#RRGGBB' (hash optional), null when empty or unparseable.</summary>
    public static Mapsui.Styles.Color? ParseHex(string? hex)
    {
        if (string.IsNullOrWhiteSpace(hex))
        {
            return null;
        }

        // Any number of leading '#' are removed, so "##ff0000" also parses.
        hex = hex.TrimStart('#');
        // Only six digits are accepted; three-digit shorthand and eight-digit ARGB return null.
        if (hex.Length != 6)
        {
            return null;
        }

        try
        {
            // Convert.ToByte throws FormatException on non-hex characters such as "zz", which the
            // catch turns into null.
            var r = Convert.ToByte(hex.Substring(0, 2), 16);
            var g = Convert.ToByte(hex.Substring(2, 2), 16);
            var b = Convert.ToByte(hex.Substring(4, 2), 16);
            // Alpha is always 255; parsed colors are opaque.
            return new Mapsui.Styles.Color(r, g, b, 255);
        }
        catch (FormatException)
        {
            return null;
        }
    }

    /// <summary>Converts a Mapsui <see cref="Mapsui.Styles.Color"/> to a WinUI color; a zero alpha becomes opaque.</summary>
    public static Windows.UI.Color ToWinColor(Mapsui.Styles.Color color) =>
        Windows.UI.Color.FromArgb(color.A == 0 ? (byte)255 : (byte)color.A, (byte)color.R, (byte)color.G, (byte)color.B);

    /// <summary>Blends the color toward white by <paramref name="amount"/> (0..1), lightening swatches.</summary>
    public static Mapsui.Styles.Color Lighten(Mapsui.Styles.Color color, double amount) =>
        new(
            (int)(color.R + (255 - color.R) * amount),
            (int)(color.G + (255 - color.G) * amount),
            (int)(color.B + (255 - color.B) * amount),
            255);
}
