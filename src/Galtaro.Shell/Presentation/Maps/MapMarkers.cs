namespace Galtaro.Shell.Presentation.Maps;

/// <summary>
/// Shared marker metrics and the marker icons.
/// </summary>
public static class MapMarkers
{
    /// <summary>The pin's height (logical px).</summary>
    public const double PinHeight = 32;

    /// <summary>The direction arrow's size (logical px).</summary>
    public const double ArrowSize = 24;

    /// <summary>
    /// Embedded resource URIs; each path must match the SVG's embedded resource name, or the icon
    /// fails to load.
    /// </summary>
    public const string AppointmentPin = "embedded://Galtaro.Shell.Presentation.Maps.appointment-pin.svg";
    public const string HomePin = "embedded://Galtaro.Shell.Presentation.Maps.home-pin.svg";
    public const string RouteStartPin = "embedded://Galtaro.Shell.Presentation.Maps.route-start-pin.svg";

    /// <summary>
    /// Sized by ArrowSize, while the pins above share PinHeight.
    /// </summary>
    public const string DirectionArrow = "embedded://Galtaro.Shell.Presentation.Maps.direction-arrow.svg";
}
