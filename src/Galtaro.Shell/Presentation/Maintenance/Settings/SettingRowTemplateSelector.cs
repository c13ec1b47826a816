using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Maintenance.Settings;

/// <summary>
/// Selects the header vs leaf template for a row in the settings list.
/// </summary>
public sealed class SettingRowTemplateSelector : DataTemplateSelector
{
    public DataTemplate HeaderTemplate { get; set; } = null!;
    public DataTemplate ItemTemplate { get; set; } = null!;

    protected override DataTemplate SelectTemplateCore(object item)
    {
        // Anything that is not a group header, null included, gets the item template.
        return item is SystemSettingsControl.SettingGroupHeader
            ? HeaderTemplate
            : ItemTemplate;
    }

    /// <summary>
    /// Forwards to the single-argument overload so both entry points pick the same template.
    /// </summary>
    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
    {
        return SelectTemplateCore(item);
    }
}
