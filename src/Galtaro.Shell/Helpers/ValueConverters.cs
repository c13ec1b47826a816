using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Helpers;

/// <summary>true → Visible; with ConverterParameter "invert", true → Collapsed.</summary>
public sealed class BoolToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        var flag = value is bool b && b;
        if (string.Equals(parameter as string, "invert", StringComparison.OrdinalIgnoreCase))
            flag = !flag;
        return flag ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        var visible = value is Visibility v && v == Visibility.Visible;
        return string.Equals(parameter as string, "invert", StringComparison.OrdinalIgnoreCase) ? !visible : visible;
    }
}

/// <summary>A count above zero → Visible, otherwise Collapsed.</summary>
public sealed class IntToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is int n && n > 0 ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A number times the factor given as ConverterParameter (invariant culture).</summary>
public sealed class MultiplyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        var number = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
        var factor = parameter is null ? 1d : System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
        return number * factor;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>An InfoBarSeverity name ("Error", "Warning", …) → the enum; anything else → Informational.</summary>
public sealed class StringToInfoBarSeverityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => Enum.TryParse<InfoBarSeverity>(value as string, ignoreCase: true, out var severity) ? severity : InfoBarSeverity.Informational;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => value?.ToString() ?? nameof(InfoBarSeverity.Informational);
}

/// <summary>
/// A Windows.UI.Color → SolidColorBrush; with no colour, the application's brush whose key is the
/// ConverterParameter.
/// </summary>
public sealed class ColorToBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is Windows.UI.Color color)
            return new Microsoft.UI.Xaml.Media.SolidColorBrush(color);
        return parameter is string key && Application.Current.Resources.TryGetValue(key, out var brush) ? brush : null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>
/// An ARGB int (the DTOs' integer colours) → SolidColorBrush; with no colour, the application's brush
/// whose key is the ConverterParameter.
/// </summary>
public sealed class IntColorToBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is int argb)
            return new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(
                (byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb));
        return parameter is string key && Application.Current.Resources.TryGetValue(key, out var brush) ? brush : null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>An opt-in tag's flavor bits → their names ("Transactional, Marketing"); no bit → blank.</summary>
public sealed class FlavorToTextConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is int flavor && flavor != 0 ? ((Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum)flavor).ToString() : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A non-blank string → Visible, otherwise Collapsed.</summary>
public sealed class StringIsNullOrWhiteSpaceToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => string.IsNullOrWhiteSpace(value as string) ? Visibility.Collapsed : Visibility.Visible;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>false → Visible, true → Collapsed (BoolToVisibilityConverter turned round, for a binding with no parameter).</summary>
public sealed class NonBoolToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is bool b && b ? Visibility.Collapsed : Visibility.Visible;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>No value (null) → Visible, otherwise Collapsed.</summary>
public sealed class NullVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is null ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A value (not null) → Visible, otherwise Collapsed.</summary>
public sealed class NonNullVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is null ? Visibility.Collapsed : Visibility.Visible;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>The value through the composite format given as ConverterParameter ("{0:C2}"); no format → its text.</summary>
public sealed class StringFormatConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => parameter is string format ? string.Format(CultureInfo.CurrentCulture, format, value) : value?.ToString() ?? string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>Visible when the value's name is the ConverterParameter (a card's size state "Normal"), otherwise Collapsed.</summary>
public sealed class CardSizeVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => string.Equals(value?.ToString(), parameter as string, StringComparison.OrdinalIgnoreCase) ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>Horizontal when the value's name is the ConverterParameter (a card's size state "Normal"), otherwise Vertical.</summary>
public sealed class OrientationHorizontalWhenConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => string.Equals(value?.ToString(), parameter as string, StringComparison.OrdinalIgnoreCase) ? Orientation.Horizontal : Orientation.Vertical;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
