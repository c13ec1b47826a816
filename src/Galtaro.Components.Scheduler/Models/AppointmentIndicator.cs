using Microsoft.UI.Xaml.Media;

namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// An icon shown on an appointment block.
/// </summary>
public sealed class AppointmentIndicator
{
    /// <summary>Glyph name: "CheckCircleStroke", "XmarkCircleStroke", "Document", "StarHalfStroke".</summary>
    public string Glyph { get; set; } = string.Empty;

    /// <summary>Icon color override; <see langword="null"/> keeps the default color.</summary>
    public Windows.UI.Color? Color { get; set; }

    /// <summary>Mouse-over text.</summary>
    public string? Tooltip { get; set; }

    /// <summary>Glyph font family override; <see langword="null"/> = the default font.</summary>
    public FontFamily? FontFamily { get; set; }
}
