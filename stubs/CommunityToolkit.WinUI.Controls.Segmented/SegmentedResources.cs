// Stands in for CommunityToolkit.WinUI.Controls.Segmented (not served here): access to the library's own resource
// dictionary (CommunityToolkit.WinUI.Controls.Segmented Themes/Generic.xaml, recovered from the committed generator output).
using Microsoft.UI.Xaml;

namespace CommunityToolkit.WinUI.Controls;

internal static class SegmentedResources
{
    private const string Source = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Themes/Generic.xaml";

    private static ResourceDictionary? _dictionary;

    internal static ResourceDictionary Dictionary => _dictionary ??= new ResourceDictionary { Source = new Uri(Source) };

    internal static object? Get(string key) => Dictionary.TryGetValue(key, out var value) ? value : null;

    // CommunityToolkit.WinUI.Controls.Segmented's template (SegmentedItem.xaml, its ThemeResources) and its code-built states (SegmentedItemSelectedState,
    // SegmentedItemVisualStates) look their brushes up in the application's resources, so the dictionary is merged
    // there once, before the first item is templated.
    internal static void EnsureInApplication()
    {
        var resources = Application.Current?.Resources;
        if (resources is null || resources.MergedDictionaries.Contains(Dictionary))
        {
            return;
        }

        resources.MergedDictionaries.Add(Dictionary);
    }
}
