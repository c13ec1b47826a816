using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Helpers
{
    /// <summary>
    /// Converter that selects a style resource based on a boolean value.
    /// </summary>
    /// <remarks>
    /// ConverterParameter format: "TrueStyleKey|FalseStyleKey"
    /// Example: ConverterParameter="PrimaryButtonStyle|AccentButtonStyle"
    /// The value parameter should be a bool (IsSelected, IsChecked, etc).
    /// Returns null if the parameter or resource lookup fails.
    /// </remarks>
    public sealed class BoolToStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Any non-string parameter, including a missing one, yields null and leaves the target
            // property without a style.
            if (parameter is not string paramStr)
                return null;

            var keys = paramStr.Split('|');
            // Exactly one '|' is required; "A|B|C" or "A" returns null.
            if (keys.Length != 2)
                return null;

            // Null and non-bool values count as false and pick the second key.
            bool boolValue = value is bool b && b;
            string styleKey = boolValue ? keys[0].Trim() : keys[1].Trim();

            if (string.IsNullOrEmpty(styleKey))
                return null;

            var app = Application.Current;
            if (app?.Resources is { } resources && resources.TryGetValue(styleKey, out var resource))
            {
                // A resource that exists but is not a Style also returns null.
                return resource as Style;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // One-way only; a TwoWay binding through this converter throws.
            throw new NotSupportedException();
        }
    }
}
