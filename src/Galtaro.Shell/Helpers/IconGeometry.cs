using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// The shell's named path icons (24×24 path data) — the names registrations give to
/// ControlDefinition.FromPath and OverlayGlyphIcon.BackGeometryKey. Geometries are built on the
/// calling (UI) thread; a fresh one each time, since a Geometry can have one owner only.
/// </summary>
public static class IconGeometry
{
    private static readonly Dictionary<string, string> PathData = new(StringComparer.OrdinalIgnoreCase)
    {
        ["dashboard"] = "M3,3 H11 V11 H3 Z M13,3 H21 V8 H13 Z M13,10 H21 V21 H13 Z M3,13 H11 V21 H3 Z",
        ["invoice"] = "F0 M5,2 H15 L19,6 V22 H5 Z M7,8 V10 H17 V8 Z M7,12 V14 H17 V12 Z M7,16 V18 H14 V16 Z",
        ["timeline"] = "M11,2 H13 V22 H11 Z M15,4 H21 V8 H15 Z M15,10 H21 V14 H15 Z M15,16 H21 V20 H15 Z M3,7 H9 V11 H3 Z M3,13 H9 V17 H3 Z",
        ["pawprint"] = "M12,13 C8,13 6,17 7,19 C8,21 16,21 17,19 C18,17 16,13 12,13 Z M6,8 A2,2.5 0 1 0 6,13 A2,2.5 0 1 0 6,8 Z M18,8 A2,2.5 0 1 0 18,13 A2,2.5 0 1 0 18,8 Z M9.5,3 A2,2.5 0 1 0 9.5,8 A2,2.5 0 1 0 9.5,3 Z M14.5,3 A2,2.5 0 1 0 14.5,8 A2,2.5 0 1 0 14.5,3 Z",
        ["price_tag"] = "F0 M2,12 L12,2 H22 V12 L12,22 Z M16,6 A2,2 0 1 0 16,10 A2,2 0 1 0 16,6 Z",
    };

    /// <summary>False for a name this table does not have.</summary>
    public static bool TryCreate(string? name, out Geometry? geometry)
    {
        geometry = name is not null && PathData.TryGetValue(name, out var data)
            ? (Geometry)XamlBindingHelper.ConvertValue(typeof(Geometry), data)
            : null;
        return geometry is not null;
    }
}
