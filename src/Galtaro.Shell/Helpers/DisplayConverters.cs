using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Helpers;

/// <summary>true → <see cref="TrueBrush"/>, anything else → <see cref="FalseBrush"/>.</summary>
public sealed class BoolToBrushConverter : IValueConverter
{
    public Brush? TrueBrush { get; set; }
    public Brush? FalseBrush { get; set; }

    public object? Convert(object value, Type targetType, object parameter, string language)
        => value is true ? TrueBrush : FalseBrush;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A number as money in the current culture ("C"); null → empty.</summary>
public sealed class CurrencyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is IFormattable number && value is not DateTime and not DateTimeOffset
            ? number.ToString("C", CultureInfo.CurrentCulture)
            : value?.ToString() ?? string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A quantity with grouping and without trailing zeros (2.50 → "2.5", 3.00 → "3"); null → empty.</summary>
public sealed class QuantityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is IFormattable number && value is not DateTime and not DateTimeOffset
            ? number.ToString("#,0.####", CultureInfo.CurrentCulture)
            : value?.ToString() ?? string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A date/time as its short date only ("d"); null → empty.</summary>
public sealed class DateTimeToDateOnlyStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) => value switch
    {
        DateTime dt => dt.ToString("d", CultureInfo.CurrentCulture),
        DateTimeOffset dto => dto.ToString("d", CultureInfo.CurrentCulture),
        DateOnly d => d.ToString("d", CultureInfo.CurrentCulture),
        null => string.Empty,
        _ => value.ToString() ?? string.Empty,
    };

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A string with non-blank text → true; null, empty or blank → false.</summary>
public sealed class StringHasValueToBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => !string.IsNullOrWhiteSpace(value as string);

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>
/// A flag that means a problem when it equals <see cref="ProblemWhen"/>: the brush named by
/// <see cref="ProblemBrushKey"/>, otherwise the one named by <see cref="NormalBrushKey"/> (app
/// resources, so theme brushes follow the theme).
/// </summary>
public sealed class ProblemToBrushConverter : IValueConverter
{
    public bool ProblemWhen { get; set; } = true;
    public string NormalBrushKey { get; set; } = "TextFillColorPrimaryBrush";
    public string ProblemBrushKey { get; set; } = "SystemFillColorCriticalBrush";

    public object? Convert(object value, Type targetType, object parameter, string language)
    {
        var isProblem = value is bool flag && flag == ProblemWhen;
        var key = isProblem ? ProblemBrushKey : NormalBrushKey;
        return Application.Current?.Resources is { } resources && resources.TryGetValue(key, out var brush)
            ? brush as Brush
            : null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A DateTimeOffset (or DateTime) in local time, short date and time ("g"); null → empty.</summary>
public sealed class DateTimeOffsetToDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) => value switch
    {
        DateTimeOffset dto => dto.ToLocalTime().ToString("g", CultureInfo.CurrentCulture),
        DateTime dt => dt.ToLocalTime().ToString("g", CultureInfo.CurrentCulture),
        null => string.Empty,
        _ => value.ToString() ?? string.Empty,
    };

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>A date as its short date ("d"); null or the default date → empty.</summary>
public sealed class ShortDateConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) => value switch
    {
        DateTime dt when dt != default => dt.ToString("d", CultureInfo.CurrentCulture),
        DateTimeOffset dto when dto != default => dto.ToString("d", CultureInfo.CurrentCulture),
        DateOnly d when d != default => d.ToString("d", CultureInfo.CurrentCulture),
        _ => string.Empty,
    };

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

/// <summary>
/// A DateTime model value for a DatePicker's DateTimeOffset Date, and back (the picked day as a DateTime).
/// </summary>
public sealed class DateTimeToOffsetConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
        => value is DateTime dt ? new DateTimeOffset(DateTime.SpecifyKind(dt, DateTimeKind.Unspecified), TimeSpan.Zero) : value;

    public object? ConvertBack(object value, Type targetType, object parameter, string language)
        => value is DateTimeOffset dto ? dto.DateTime : value;
}
