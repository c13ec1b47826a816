/*
 * Shows a highlight brush when the bound value is true; the brush is red unless ExpiredBrush is
 * replaced. Any other value returns UnsetValue, which leaves the target on its fallback or default
 * value.
 */
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.RecurringProcess;

public sealed class ExpiredToBrushConverter : IValueConverter
{
    public Brush? ExpiredBrush { get; set; }
        = new SolidColorBrush(Microsoft.UI.Colors.Red);

    public object? Convert(object? value, System.Type targetType, object? parameter, string language)
        => value is true ? ExpiredBrush : Microsoft.UI.Xaml.DependencyProperty.UnsetValue;

    public object ConvertBack(object? value, System.Type targetType, object? parameter, string language)
        => throw new System.NotSupportedException();
}
