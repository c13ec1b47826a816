using System.IO;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Galtaro.Components.Scheduler.Controls;

/// <summary>
/// The scheduler's command band: view-options flyout, settings button and photo preview refresh.
/// </summary>
public sealed partial class SchedulerToolbar : UserControl
{
    // View-options flyout (zoom / column width / corner radius sliders, work-hour and first-day
    // pickers, grouping radios, tile and idle switches) and the right-hand button panel.
    private void ApplyOptionsLayout()
    {
        ZoomSlider.ValueChanged += ZoomSlider_ValueChanged;
        ColumnWidthSlider.ValueChanged += ColumnWidthSlider_ValueChanged;
        CornerRadiusSlider.ValueChanged += CornerRadiusSlider_ValueChanged;

        // Work-start and work-end pickers sit side by side in columns 0 and 1 of their grid.
        Grid.SetColumn(WorkStartCombo, 0);
        WorkStartCombo.SelectionChanged += WorkStartCombo_SelectionChanged;
        Grid.SetColumn(WorkEndCombo, 1);
        WorkEndCombo.SelectionChanged += WorkEndCombo_SelectionChanged;
        FirstDayCombo.SelectionChanged += FirstDayCombo_SelectionChanged;

        GroupResDateRadio.Checked += GroupResDateRadio_Checked;
        GroupDateResRadio.Checked += GroupDateResRadio_Checked;
        HideIdleSwitch.Toggled += HideIdleSwitch_Toggled;
        ShowTilesSwitch.Toggled += ShowTilesSwitch_Toggled;

        // The settings glyph only shows correctly in the symbol font; if the button content is not
        // a FontIcon or the theme lacks a FontFamily under that key, the icon keeps its default
        // font.
        if (SettingsButton.Content is FontIcon settingsIcon
            && Application.Current.Resources.TryGetValue("SymbolThemeFontFamily", out var family)
            && family is FontFamily fontFamily)
        {
            settingsIcon.FontFamily = fontFamily;
        }
        ToolTipService.SetToolTip(SettingsButton, "Settings");

        Grid.SetColumn(RightPanel, 2);
    }

    /// <summary>
    /// Loads the photo bytes into the bitmap the UI shows; failures are ignored.
    /// </summary>
    private static async Task CleanPhotoAsync(byte[] bytes, BitmapImage bmp)
    {
        // Null or undecodable bytes throw here and are swallowed, leaving the bitmap's previous
        // source in place.
        try
        {
            // The MemoryStream stays alive until SetSourceAsync has finished.
            using var cleaned = new MemoryStream(bytes);
            // SetSourceAsync reads from the stream asynchronously, so the awaited call must
            // complete before the using declaration disposes the MemoryStream at the end of the
            // try block.
            await bmp.SetSourceAsync(cleaned.AsRandomAccessStream());
        }
        catch
        {
            // Refreshing the preview is best-effort; never let it break a capture.
        }
    }
}
