using System;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Helpers;
/// <summary>
/// Unlock / Lock glyph for the header-panel locked toggle, dimmed while
/// unlocked when the "opacity" parameter is given.
/// </summary>
public class LockedToGlyphConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Only a boxed true counts as locked; null or any non-bool value reads as unlocked.
        var locked = value is true;
        // With the "opacity" parameter this returns a double instead of a glyph string, so one
        // converter serves both bindings.
        if (parameter as string == "opacity")
            return locked ? 1.0 : 0.45;
        return locked ? "\uE72E" : "\uE785";
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
