using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Galtaro.Shell.Helpers;

// The value converters that the entity record's views (timeline, equipment, recurring, orders,
// documents, product picker) name in their XAML.

/// <summary>True gives half opacity (an inactive row), false full.</summary>
public sealed partial class BoolToDimmedOpacityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is true ? 0.5 : 1.0;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A date and time as the short date and short time of the current culture; empty for none.</summary>
public sealed partial class DateTimeToShortStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) => value switch
    {
        DateTime d => d.ToString("g", CultureInfo.CurrentCulture),
        DateTimeOffset o => o.LocalDateTime.ToString("g", CultureInfo.CurrentCulture),
        _ => string.Empty,
    };

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A time of day as the short time of the current culture; empty for none.</summary>
public sealed partial class TimeOnlyToStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) => value switch
    {
        TimeOnly t => t.ToString("t", CultureInfo.CurrentCulture),
        TimeSpan s => TimeOnly.FromTimeSpan(s).ToString("t", CultureInfo.CurrentCulture),
        DateTime d => d.ToString("t", CultureInfo.CurrentCulture),
        _ => string.Empty,
    };

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A message direction ("Inbound"/"Outbound") as the text the detail shows ("Received"/"Sent").</summary>
public sealed partial class MessageDirectionConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => (value as string)?.Trim().ToLowerInvariant() switch
        {
            "inbound" or "in" or "received" => "Received",
            "outbound" or "out" or "sent" => "Sent",
            null or "" => string.Empty,
            var other => other,
        };

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>
/// An attachment's media (MIME) type: visible for an image, collapsed otherwise; the parameter
/// "invert" swaps the two.
/// </summary>
public sealed partial class MediaTypeToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        var isImage = (value as string)?.StartsWith("image", StringComparison.OrdinalIgnoreCase) == true;
        if (string.Equals(parameter as string, "invert", StringComparison.OrdinalIgnoreCase))
        {
            isImage = !isImage;
        }
        return isImage ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>An image address as an image source; null for none or a malformed address.</summary>
public sealed partial class UrlToImageSourceConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
        => value is string url && Uri.TryCreate(url, UriKind.Absolute, out var uri) ? new BitmapImage(uri) : null;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>An amount in the current culture's currency format.</summary>
public sealed partial class LocalizedCurrencyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) => value switch
    {
        decimal m => m.ToString("C", CultureInfo.CurrentCulture),
        double d => d.ToString("C", CultureInfo.CurrentCulture),
        float f => f.ToString("C", CultureInfo.CurrentCulture),
        int i => i.ToString("C", CultureInfo.CurrentCulture),
        _ => string.Empty,
    };

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A stored "#RRGGBB" / "#AARRGGBB" colour as a brush; null for none or a malformed value.</summary>
public sealed partial class HexToBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
        => HexColor.TryParse(value as string) is { } color ? new SolidColorBrush(color) : null;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>Black or white text, whichever reads better on the stored "#RRGGBB" background.</summary>
public sealed partial class HexToForegroundBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
        => HexColor.TryParse(value as string) is { } back
            ? new SolidColorBrush((0.299 * back.R + 0.587 * back.G + 0.114 * back.B) / 255 > 0.5
                ? Microsoft.UI.Colors.Black
                : Microsoft.UI.Colors.White)
            : null;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>Reads "#RRGGBB" and "#AARRGGBB" colour strings.</summary>
public static class HexColor
{
    public static Windows.UI.Color? TryParse(string? text)
    {
        var hex = text?.Trim().TrimStart('#');
        if (hex is null || (hex.Length != 6 && hex.Length != 8)
            || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v))
        {
            return null;
        }
        if (hex.Length == 6)
        {
            v |= 0xFF000000;
        }
        return Windows.UI.Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
    }
}

/// <summary>True (configured) gives the success brush, false the caution brush.</summary>
public sealed partial class ConfiguredToBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
        => ThemeBrush.Get(value is true ? "SystemFillColorSuccessBrush" : "SystemFillColorCautionBrush");

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>True (needs attention) gives the caution background, false none.</summary>
public sealed partial class ConfigAttentionToBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
        => value is true ? ThemeBrush.Get("SystemFillColorCautionBackgroundBrush") : null;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>An enum member's name as words ("PayExistingInvoice" → "Pay Existing Invoice").</summary>
public sealed partial class RecurringActionTypeToStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is Enum e ? EnumWords.Of(e) : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A recurring status as words.</summary>
public sealed partial class RecurringStatusToTextConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is Enum e ? EnumWords.Of(e) : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A recurring status as a badge brush: the first member (active) success, any other neutral.</summary>
public sealed partial class RecurringStatusToBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
        => ThemeBrush.Get(value is Enum e && System.Convert.ToInt32(e, CultureInfo.InvariantCulture) == 0
            ? "SystemFillColorSuccessBrush"
            : "SystemFillColorNeutralBrush");

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A recurring schedule's frequency as text: "Every 2 Months", "Every Week".</summary>
public sealed partial class RecurringFrequencyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is not Galtaro.Data.Dto.Recurring.RecurringDto r)
        {
            return string.Empty;
        }
        var unit = r.FrequencyTypeName ?? string.Empty;
        return r.Frequency > 1 ? $"Every {r.Frequency} {unit}".TrimEnd() : $"Every {unit}".TrimEnd();
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

internal static class EnumWords
{
    public static string Of(Enum value) => Regex.Replace(value.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
}

internal static class ThemeBrush
{
    public static Brush? Get(string key)
        => Application.Current?.Resources.TryGetValue(key, out var v) == true ? v as Brush : null;
}
