/*
 * Builds a modal dialog that loads an event adornment DTO into text, placement, offset and colour
 * controls, tracks whether anything changed, and returns a new DTO built from those controls when
 * the primary button is pressed. ShowAsync creates the dialog, calls Populate, awaits the user,
 * then calls Collect with the same source DTO. Populate sets _ready only after every control is
 * filled, so change handlers that fire during loading skip the preview and dirty checks. It then
 * records a signature string, and RecomputeDirty compares against it to enable the primary button.
 * Image adornments hide the text and colour controls and keep their stored text and colours on
 * collect.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Text;
using Windows.System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Events
{
    /// <summary>
    /// Dialog to author and edit a single per-event adornment (a small
    /// text badge or icon overlaid on the Scheduler at a chosen edge and
    /// alignment).
    /// </summary>
    public sealed partial class AdornmentEditDialog : ContentDialog
    {
        /// <summary>
        /// Gates UpdatePreview and RecomputeDirty; it stays false until Populate has filled every
        /// control.
        /// </summary>
        private bool _ready;
        /// <summary>
        /// True when the DTO carries non-empty image bytes; it decides which controls are shown and
        /// whether Collect reads the text and colour controls or copies them from the source.
        /// </summary>
        private bool _isImage;
        /// <summary>
        /// Signature captured at the end of Populate; the primary button is enabled only while the
        /// current signature differs from it.
        /// </summary>
        private string _baseline = string.Empty;

        private AdornmentEditDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Open the adornment editor. Returns the edited dto, or null when the
        /// user cancels.
        /// </summary>
        public static async Task<EventAdornmentEditDto?> ShowAsync(XamlRoot xamlRoot, EventAdornmentEditDto working)
        {
            var dlg = new AdornmentEditDialog { XamlRoot = xamlRoot };
            dlg.Populate(working);

            var result = await dlg.ShowAsync();
            // Passing the original DTO lets Collect copy its identity and image fields; any other
            // result, such as Close or None, yields null.
            return result == ContentDialogResult.Primary ? dlg.Collect(working) : null;
        }

        private void Populate(EventAdornmentEditDto a)
        {
            // A positive Id is treated as an existing record.
            PrimaryButtonText = a.Id > 0 ? "Update" : "Add";

            _isImage = a.ImageData is { Length: > 0 };

            TextBox.Text = a.Text ?? string.Empty;

            // Empty values default to tags "L" and "N"; a tag that matches no item falls back to
            // the first item in SelectByTag.
            SelectByTag(LocationCombo, string.IsNullOrEmpty(a.Location) ? "L" : a.Location);
            SelectByTag(AlignmentCombo, string.IsNullOrEmpty(a.Alignment) ? "N" : a.Alignment);
            XOffsetBox.Value = a.Xoffset;
            YOffsetBox.Value = a.Yoffset;

            // A zero colour counts as unset, so the background becomes opaque light grey
            // (255,225,225,225) and the foreground black.
            BackColorPicker.Color = a.BackColor != 0 ? FromArgb(a.BackColor) : Windows.UI.Color.FromArgb(255, 225, 225, 225);
            ForeColorPicker.Color = a.ForeColor != 0 ? FromArgb(a.ForeColor) : Microsoft.UI.Colors.Black;

            if (_isImage)
            {
                TextBox.Visibility = Visibility.Collapsed;
                ColorSection.Visibility = Visibility.Collapsed;
                PreviewBorder.Visibility = Visibility.Collapsed;
                ImageNote.Visibility = Visibility.Visible;
                // Not awaited, so decoding finishes after Populate returns; failures are swallowed
                // inside SetImageAsync.
                _ = SetImageAsync(a.ImageData!);
            }

            _ready = true;
            UpdatePreview();

            // Snapshot now so the Save/Update button stays disabled until a real
            // field change (the round-tripped controls just re-emitted their values).
            _baseline = CurrentSignature();
            IsPrimaryButtonEnabled = false;
        }

        /// <summary>Canonical signature of the editable state, used for dirty-tracking.</summary>
        private string CurrentSignature()
        {
            const string sep = "|";
            // A cleared NumberBox reports NaN, which is mapped to 0 here. Example: "Hi", "T", "N",
            // offsets 3 and 0, with the default colours, gives "Hi|T|N|3|0|-1973791|-16777216".
            string[] parts =
            {
                TextBox.Text ?? string.Empty,
                (LocationCombo.SelectedItem as ComboBoxItem)?.Tag as string ?? "L",
                (AlignmentCombo.SelectedItem as ComboBoxItem)?.Tag as string ?? "N",
                (double.IsNaN(XOffsetBox.Value) ? 0 : XOffsetBox.Value).ToString(),
                (double.IsNaN(YOffsetBox.Value) ? 0 : YOffsetBox.Value).ToString(),
                ToArgb(BackColorPicker.Color).ToString(),
                ToArgb(ForeColorPicker.Color).ToString(),
            };
            return string.Join(sep, parts);
        }

        private void RecomputeDirty()
        {
            if (!_ready)
                return;

            // This is an equality test against the baseline, so reverting every edit disables the
            // button again.
            IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
        }

        private EventAdornmentEditDto Collect(EventAdornmentEditDto source)
        {
            var adornment = new EventAdornmentEditDto
            {
                // Carry identity + FK through so the engine upserts rather than inserts.
                Id = source.Id,
                EventId = source.EventId,
                EventAdornmentTemplateId = source.EventAdornmentTemplateId,
                // Preserve graphic identity when editing an image adornment.
                ImageId = source.ImageId,
                ImageData = source.ImageData,

                Location = (LocationCombo.SelectedItem as ComboBoxItem)?.Tag as string ?? "L",
                Alignment = (AlignmentCombo.SelectedItem as ComboBoxItem)?.Tag as string ?? "N",
                Xoffset = (int) Math.Round(double.IsNaN(XOffsetBox.Value) ? 0 : XOffsetBox.Value),
                Yoffset = (int) Math.Round(double.IsNaN(YOffsetBox.Value) ? 0 : YOffsetBox.Value),

                Text = _isImage ? source.Text : (TextBox.Text?.Trim() ?? string.Empty),
                BackColor = _isImage ? source.BackColor : ToArgb(BackColorPicker.Color),
                ForeColor = _isImage ? source.ForeColor : ToArgb(ForeColorPicker.Color),
            };

            return adornment;
        }

        private async Task SetImageAsync(byte[] bytes)
        {
            try
            {
                var bmp = new BitmapImage();
                // The using declaration disposes the stream when the method ends, after
                // SetSourceAsync has completed.
                using var stream = new MemoryStream(bytes);
                await bmp.SetSourceAsync(stream.AsRandomAccessStream());
                ImagePreview.Source = bmp;
            }
            catch
            {
                // malformed bytes -> leave the preview blank.
            }
        }

        #region handlers
        /// <summary>
        /// Text and colour edits refresh the preview; combo and number edits only recompute dirty
        /// state, since the preview shows no placement.
        /// </summary>
        private void OnFieldChanged(object sender, TextChangedEventArgs e)
        {
            UpdatePreview();
            RecomputeDirty();
        }

        private void OnColorChanged(ColorPicker sender, ColorChangedEventArgs args)
        {
            UpdatePreview();
            RecomputeDirty();
        }

        private void OnComboChanged(object sender, SelectionChangedEventArgs e)
            => RecomputeDirty();

        private void OnNumberChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
            => RecomputeDirty();

        private void UpdatePreview()
        {
            // For image adornments the preview border is collapsed, so there is nothing to update.
            if (!_ready || _isImage)
                return;

            PreviewBorder.Background = new SolidColorBrush(BackColorPicker.Color);
            PreviewText.Foreground = new SolidColorBrush(ForeColorPicker.Color);

            var text = TextBox.Text?.Trim();
            // Shows a placeholder when the trimmed text is empty.
            PreviewText.Text = string.IsNullOrEmpty(text) ? "(text)" : text;
        }
        #endregion handlers

        private static void SelectByTag(ComboBox combo, string tag)
        {
            foreach (var item in combo.Items)
            {
                // Tags are compared as strings by ordinal equality; a non-string tag never
                // matches.
                if (item is ComboBoxItem cbi && cbi.Tag as string == tag)
                {
                    combo.SelectedItem = cbi;
                    return;
                }
            }

            combo.SelectedIndex = 0;
        }

        /// <summary>
        /// Unpacks A, R, G and B from the high byte down to the low byte; for example, -1973791
        /// (0xFFE1E1E1) gives 255, 225, 225, 225.
        /// </summary>
        private static Windows.UI.Color FromArgb(int argb)
            => Windows.UI.Color.FromArgb(
                (byte) ((argb >> 24) & 0xFF),
                (byte) ((argb >> 16) & 0xFF),
                (byte) ((argb >> 8) & 0xFF),
                (byte) (argb & 0xFF));

        private static int ToArgb(Windows.UI.Color c)
            => (c.A << 24) | (c.R << 16) | (c.G << 8) | c.B;
    }
}
