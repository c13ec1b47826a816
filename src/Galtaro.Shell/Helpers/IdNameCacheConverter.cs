using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// A lookup id → its name in the cached lookup list named by ConverterParameter (the DTO name, e.g.
/// "AddressTypeDto"), as the entity cards bind it; an id the list lacks shows as it is, and a non-positive id
/// (none chosen) shows empty, as the search areas show it.
/// </summary>
public sealed class IdNameCacheConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is int and <= 0)
        {
            return string.Empty;
        }
        if (value is int id && parameter is string key
            && ServiceLocator.GetService<ICacheLookup>() is { } lookup
            && lookup.TryGetName(key, id, out var name) && name is not null)
        {
            return name;
        }
        return value?.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
