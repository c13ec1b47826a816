using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// Border of an account picker: the critical brush while a required account is missing, the card
/// stroke brush otherwise (QboItemsResolveControl's item cards).
/// </summary>
public sealed class MissingToBorderBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
    {
        var key = value is true ? "SystemFillColorCriticalBrush" : "CardStrokeColorDefaultBrush";
        return Application.Current.Resources.TryGetValue(key, out var brush) ? brush as Brush : null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
