// The converter LookupEditorControl gives its Bool columns: a check mark for
// true, nothing otherwise, shown as the cell's text.
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

public sealed class BoolToCheckGlyphConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
        => value is true ? "\u2713" : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
