using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

public sealed partial class MeetingSchedulerSettingsControl
{
    /// <summary>
    /// Item template of the list in the meeting types section: one padded line per entry, showing its display name.
    /// </summary>
    private static DataTemplate CreateDisplayNameItemTemplate()
    {
        // Each item gets its own TextBlock.
        return new DataTemplate(() =>
        {
            var text = new TextBlock { Padding = new Thickness(4, 2, 4, 2) };
            // Resolved by name against each item at runtime, so renaming DisplayName blanks the
            // lines without a build error.
            text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("DisplayName") });
            return text;
        });
    }
}
