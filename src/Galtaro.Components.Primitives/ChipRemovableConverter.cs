using Microsoft.UI.Xaml.Data;

namespace Galtaro.Components.Primitives;

/// <summary>
/// Hides a chip's dismiss glyph while the chip is selected and cannot be removed.
/// </summary>
internal sealed class ChipRemovableConverter : IValueConverter
{
    /// <summary>
    /// Yields true for null or any non-chip value, so the glyph shows unless the chip is both
    /// selected and not removable.
    /// </summary>
    public object Convert(object value, System.Type targetType, object parameter, string language) =>
        value is not ChipItem { IsSelected: true, CanRemove: false };

    public object ConvertBack(object value, System.Type targetType, object parameter, string language) => throw new System.NotSupportedException();
}
