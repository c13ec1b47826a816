/*
 * One-way converter that shows "Retire" for boolean true and "Restore" for false, null or anything
 * else; converting back throws.
 */
using System;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Helpers;

public sealed class RetireLabelConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is true ? "Retire" : "Restore";

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new System.NotSupportedException();
}
