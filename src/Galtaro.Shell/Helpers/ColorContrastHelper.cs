namespace Galtaro.Shell.Helpers;

/// <summary>Colours stored as ARGB integers (tag and company colours) for chips and badges.</summary>
public static class ColorContrastHelper
{
    /// <summary>The colour of a stored ARGB value; null when none is stored.</summary>
    public static Windows.UI.Color? ToNullableColor(this int? argb)
        => argb is { } v
            ? Windows.UI.Color.FromArgb((byte)((v >> 24) & 0xFF), (byte)((v >> 16) & 0xFF), (byte)((v >> 8) & 0xFF), (byte)(v & 0xFF))
            : null;

    /// <summary>
    /// The text colour on a stored background: the stored foreground when there is one; otherwise
    /// black or white, whichever reads better on the background; null when neither is stored.
    /// </summary>
    public static Windows.UI.Color? GetForegroundColor(int? foreColor, int? backColor)
    {
        if (foreColor.ToNullableColor() is { } fore) return fore;
        if (backColor.ToNullableColor() is not { } back) return null;
        // Relative luminance (ITU-R BT.601 weights) of the background.
        var luminance = (0.299 * back.R + 0.587 * back.G + 0.114 * back.B) / 255;
        return luminance > 0.5 ? Microsoft.UI.Colors.Black : Microsoft.UI.Colors.White;
    }
}
