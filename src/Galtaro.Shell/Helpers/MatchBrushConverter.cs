using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// The foreground of a value compared for duplicates (EntityIntakeControl's Potential Duplicates
/// card): true (the value matches what was entered) → the caution brush; false → the default
/// foreground.
/// </summary>
public sealed class MatchBrushConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is true && Application.Current.Resources.TryGetValue("SystemFillColorCautionBrush", out var brush))
            return brush;
        return DependencyProperty.UnsetValue;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
