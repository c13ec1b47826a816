using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace Uno.Scheduler.Models;

/// <summary>Emoji or glyph badge shown on an appointment.</summary>
public sealed class AppointmentIndicator
{
    /// <summary>Glyph text. Typically a single emoji codepoint or Segoe UI / Material Symbols glyph.</summary>
    public string Glyph { get; set; } = string.Empty;

    /// <summary>Optional color tint.</summary>
    public Color? Color { get; set; }

    public string? Tooltip { get; set; }

    /// <summary>Optional font family override.</summary>
    public FontFamily? FontFamily { get; set; }
}
