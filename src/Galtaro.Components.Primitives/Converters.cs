using System;
using System.Globalization;
using Galtaro.Components.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Components.Primitives;

// Converters that this library's .xaml instantiates (ChipPickerControl, ChipPickerDialog,
// Themes/Generic.xaml).

/// <summary>true shows, false or null collapses; ConverterParameter "invert" swaps the two.</summary>
internal sealed class BoolToVisibilityConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, string language)
	{
		var on = value is true;
		if (string.Equals(parameter as string, "invert", StringComparison.OrdinalIgnoreCase))
		{
			on = !on;
		}

		return on ? Visibility.Visible : Visibility.Collapsed;
	}

	public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
}

/// <summary>A chip colour as a brush; with no colour, the themed brush whose key is the
/// ConverterParameter (null when the application has none under that key).</summary>
internal sealed class ColorToBrushConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, string language)
	{
		if (value is Windows.UI.Color color)
		{
			return new SolidColorBrush(color);
		}

		return parameter is string key ? ComponentHost.TryGetBrush(key) : null;
	}

	public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
}

/// <summary>TrueBrush for true, FalseBrush otherwise.</summary>
internal sealed class BoolToBrushConverter : IValueConverter
{
	public Brush TrueBrush { get; set; }

	public Brush FalseBrush { get; set; }

	public object Convert(object value, Type targetType, object parameter, string language) =>
		value is true ? TrueBrush : FalseBrush;

	public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
}

/// <summary>The numeric value times the ConverterParameter (read with the invariant culture).</summary>
internal sealed class MultiplyConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, string language)
	{
		var factor = parameter switch
		{
			double d => d,
			string s when double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var parsed) => parsed,
			_ => 1.0,
		};

		return System.Convert.ToDouble(value, CultureInfo.InvariantCulture) * factor;
	}

	public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
}
