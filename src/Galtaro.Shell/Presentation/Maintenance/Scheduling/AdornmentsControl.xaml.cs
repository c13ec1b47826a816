/*
 * A master/detail editor for adornment templates: a list of saved templates on one side and, on
 * the other, fields for name, text, location, alignment, offsets, colors and an image, with a live
 * preview. On load it fetches the image catalog and then the template list. Selecting a template
 * copies it into a working object and pushes that into the controls. Edits are read back by
 * CollectFields, and dirty state comes from comparing a joined snapshot of the fields with a
 * baseline taken when the editor was filled. Save and delete call the scheduler client and then
 * reload the list, and two flags keep control changes made by the code from re-filling the editor
 * or marking it dirty.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Uno.Extensions.Navigation.UI;
using Windows.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

/// <summary>
/// Maintenance for reusable adornment templates: position, offsets, text,
/// colors and an optional image.
/// </summary>
public sealed partial class AdornmentsControl : UserControl, IClosableControl
{
    private readonly IGaltaroClient _client;

    /// <summary>
    /// Last template list from the server; Cancel restores from it, so it must stay untouched by
    /// editing.
    /// </summary>
    private List<AdornmentTemplateDto> _templates = new();
    /// <summary>
    /// Image combo items, where index 0 is always the "(None)" entry with Id 0.
    /// </summary>
    private List<AdornmentImageVM> _images = new();
    /// <summary>
    /// Working copy being edited; it is a clone, so list items change only after a save and reload.
    /// </summary>
    private AdornmentTemplateDto? _current;
    /// <summary>
    /// Chosen image id, where 0 means no image; it lives apart from _current so CollectFields can
    /// copy it into any target.
    /// </summary>
    private int _imageId;
    /// <summary>
    /// True while PopulateEditor writes the controls, so their change events neither mark dirty nor
    /// overwrite _imageId.
    /// </summary>
    private bool _loading;
    /// <summary>
    /// True while selection is changed from code, so AdornmentList_SelectionChanged ignores it.
    /// </summary>
    private bool _suppressSelection;
    /// <summary>
    /// Signature captured at the end of PopulateEditor; the editor is dirty whenever the current
    /// signature differs from it.
    /// </summary>
    private string _baselineSignature = string.Empty;

    public event EventHandler? CloseRequested;

    public AdornmentsControl()
    {
        this.InitializeComponent();
        // Uses the control's own service provider when one is attached and otherwise the global
        // locator.
        _client = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();

        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        // Clearing the selection reaches the selection handler, which returns on null, so _current
        // and the editor contents are kept.
        MasterDetail.BackToMasterRequested += (_, _) => AdornmentList.SelectedItem = null;
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Images load before the list so the combo and preview can resolve a template's ImageId
        // once one is shown.
        await LoadImagesAsync();
        await RefreshListAsync(null);
    }

    // -------------------------------------------------------------- data

    private async Task LoadImagesAsync()
    {
        var images = await _client.GaltaroTenant.Scheduler.GetAdornmentImagesAsync();
        // A null response is treated as an empty catalog.
        images ??= new List<AdornmentImageDto>();

        var vms = new List<AdornmentImageVM>
        {
            new AdornmentImageVM { Id = 0, Name = "(None)", Source = null }
        };
        foreach (var img in images)
        {
            vms.Add(new AdornmentImageVM
            {
                Id = img.Id,
                Name = img.Name,
                Source = ToImageSource(img.ImageData)
            });
        }
        _images = vms;
        ImageCombo.ItemsSource = _images;
    }

    /// <summary>
    /// Builds a display BitmapImage from raster bytes.
    /// </summary>
    private static ImageSource? ToImageSource(byte[]? bytes)
    {
        // A missing or empty payload yields null, which UpdatePreview treats as having no image.
        if (bytes == null || bytes.Length == 0)
            return null;
        var bmp = new BitmapImage();
        // The bitmap is returned straight away and its pixels are filled in when the decode
        // finishes.
        _ = SetSourceAsync(bmp, bytes);
        return bmp;
    }

    private static async Task SetSourceAsync(BitmapImage bmp, byte[] bytes)
    {
        // The stream is disposed only after SetSourceAsync has been awaited.
        using var ms = new System.IO.MemoryStream(bytes);
        await bmp.SetSourceAsync(ms.AsRandomAccessStream());
    }

    private async void AddImage_Click(object sender, RoutedEventArgs e)
    {
        // The import returns null when nothing was added, and then the combo is left as it is.
        var row = await PickAndImportImageAsync();
        if (row == null)
            return;

        // Rebuilds the combo exactly as LoadImagesAsync does, so the new image gets an entry
        // before it is selected.
        var refreshed = await _client.GaltaroTenant.Scheduler.GetAdornmentImagesAsync()
            ?? new List<AdornmentImageDto>();
        var vms = new List<AdornmentImageVM>
        {
            new AdornmentImageVM { Id = 0, Name = "(None)", Source = null }
        };
        foreach (var img in refreshed)
        {
            vms.Add(new AdornmentImageVM
            {
                Id = img.Id,
                Name = img.Name,
                Source = ToImageSource(img.ImageData)
            });
        }
        _images = vms;
        ImageCombo.ItemsSource = _images;

        _imageId = row.Id;
        ImageCombo.SelectedValue = row.Id;
        UpdatePreview();
    }

    private async Task RefreshListAsync(int? selectId)
    {
        ListSpinner.IsActive = true;
        try
        {
            var list = await _client.GaltaroTenant.Scheduler.GetAdornmentTemplatesAsync();
            _templates = (list ?? new List<AdornmentTemplateDto>()).ToList();
            // The flag stops the selection reset caused by swapping ItemsSource from re-filling
            // the editor.
            _suppressSelection = true;
            AdornmentList.ItemsSource = _templates;
            _suppressSelection = false;

            // Selecting the matching fresh item runs the selection handler, which clones the
            // server copy into the editor and resets the baseline; with no id or no match the
            // editor keeps its contents.
            if (selectId.HasValue)
            {
                var match = _templates.FirstOrDefault(t => t.Id == selectId.Value);
                if (match != null)
                    AdornmentList.SelectedItem = match;
            }
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            ListSpinner.IsActive = false;
        }
    }

    // -------------------------------------------------------------- master list

    private void AdornmentList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection)
            return;

        if (AdornmentList.SelectedItem is not AdornmentTemplateDto t)
            return;

        // Cloning keeps edits off the list item, so Cancel can still restore from _templates.
        _current = Clone(t);
        PopulateEditor();
    }

    private void NewButton_Click(object sender, RoutedEventArgs e)
    {
        // Deselects without triggering the handler, which would otherwise load the old item over
        // the new draft.
        _suppressSelection = true;
        AdornmentList.SelectedItem = null;
        _suppressSelection = false;

        // A new template has Id 0, so Delete stays hidden and Cancel discards it. 0xFFE1E1E1 is
        // opaque light gray and 0xFF000000 is opaque black; unchecked is needed because both
        // exceed int.MaxValue and become negative ints.
        _current = new AdornmentTemplateDto
        {
            Location = "R",
            Alignment = "N",
            BackColor = unchecked((int)0xFFE1E1E1),
            ForeColor = unchecked((int)0xFF000000)
        };
        PopulateEditor();
    }

    // -------------------------------------------------------------- editor binding

    private void PopulateEditor()
    {
        if (_current == null)
            return;

        _loading = true;

        NameBox.Text = _current.Name ?? string.Empty;
        TextBox.Text = _current.Text ?? string.Empty;
        // Empty values fall back to "L" and "N", and SelectByTag picks the first item if a tag has
        // no match.
        SelectByTag(LocationCombo, string.IsNullOrEmpty(_current.Location) ? "L" : _current.Location);
        SelectByTag(AlignmentCombo, string.IsNullOrEmpty(_current.Alignment) ? "N" : _current.Alignment);
        XOffsetBox.Value = _current.Xoffset;
        YOffsetBox.Value = _current.Yoffset;

        // A stored color of 0 is treated as unset and shown as the default gray or black.
        BackColorPicker.Color = _current.BackColor != 0 ? FromArgb(_current.BackColor) : Color.FromArgb(255, 225, 225, 225);
        ForeColorPicker.Color = _current.ForeColor != 0 ? FromArgb(_current.ForeColor) : Colors.Black;
        UpdateSwatches();

        _imageId = _current.ImageId;
        ImageCombo.SelectedValue = _imageId;

        // Only saved templates (Id > 0) can be deleted.
        ActionBar.ShowDelete = _current.Id > 0;
        ActionBar.DeleteConfirmMessage = $"Delete adornment \"{_current.Name}\"? Existing event adornments are not affected.";

        UpdatePreview();

        // The baseline is taken after every control is set, so fallbacks chosen by the combos
        // count as the unchanged state.
        _baselineSignature = CurrentSignature();
        ActionBar.IsDirty = false;
        MasterDetail.ShowDetail(true);
        MasterDetail.SetHasSelection(true);
        _loading = false;
    }

    private void CollectFields()
    {
        if (_current == null)
            return;

        _current.Name = NameBox.Text.Trim();
        _current.Text = TextBox.Text;
        // A combo with no selection or no string tag falls back to "L" or "N".
        _current.Location = (LocationCombo.SelectedItem as ComboBoxItem)?.Tag as string ?? "L";
        _current.Alignment = (AlignmentCombo.SelectedItem as ComboBoxItem)?.Tag as string ?? "N";
        // An empty NumberBox reports NaN, which becomes 0. Math.Round rounds halves to even, so
        // 2.5 gives 2 and 3.5 gives 4.
        _current.Xoffset = (int)Math.Round(double.IsNaN(XOffsetBox.Value) ? 0d : XOffsetBox.Value);
        _current.Yoffset = (int)Math.Round(double.IsNaN(YOffsetBox.Value) ? 0d : YOffsetBox.Value);
        _current.BackColor = ToArgb(BackColorPicker.Color);
        _current.ForeColor = ToArgb(ForeColorPicker.Color);
        _current.ImageId = _imageId;
    }

    /// <summary>
    /// Signature of the editable fields, for dirty detection. Collects into a
    /// fresh probe so both the baseline and the probe sides always snapshot
    /// through the same field-read path.
    /// </summary>
    private string CurrentSignature()
    {
        // Points _current at a throwaway DTO while CollectFields runs, then restores it, so the
        // snapshot never alters the working copy.
        var probe = new AdornmentTemplateDto();
        var saved = _current;
        _current = probe;
        CollectFields();
        _current = saved;

        // For the New defaults with empty name and text this gives
        // "||R|N|0|0|-1908255|-16777216|0". Because the name is trimmed first, trailing spaces
        // alone never make the editor dirty.
        return string.Join("|", probe.Name, probe.Text, probe.Location, probe.Alignment,
            probe.Xoffset, probe.Yoffset, probe.BackColor, probe.ForeColor, probe.ImageId);
    }

    // -------------------------------------------------------------- save / cancel / delete

    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        if (_current == null)
            return;

        // Fields are collected before validation, so a whitespace-only name is rejected after
        // trimming.
        CollectFields();
        if (string.IsNullOrWhiteSpace(_current.Name))
        {
            ShowError("Enter an adornment name before saving.");
            return;
        }

        MasterDetail.SetBusy(true);
        ErrorBar.IsOpen = false;
        try
        {
            var saved = await _client.GaltaroTenant.Scheduler.UpsertAdornmentTemplateAsync(_current);
            if (saved == null)
            {
                ShowError("Save did not return the adornment.");
                return;
            }

            // The returned DTO carries the server-assigned Id, so a new template becomes a saved
            // one.
            _current = saved;
            // Reselecting the saved id re-fills the editor from the fresh list and clears the
            // dirty flag.
            await RefreshListAsync(saved.Id);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private async void OnCancelRequested(object? sender, EventArgs e)
    {
        if (_current == null)
            return;

        // An unsaved draft has nothing to revert to, so it is dropped and the detail pane closes.
        if (_current.Id == 0)
        {
            ClearEditor();
            return;
        }

        // If the id is no longer in the list, the edits are left in place.
        var original = _templates.FirstOrDefault(t => t.Id == _current.Id);
        if (original != null)
        {
            _current = Clone(original);
            PopulateEditor();
        }
    }

    private async void OnDeleteRequested(object? sender, EventArgs e)
    {
        // Unsaved drafts are never sent for deletion.
        if (_current == null || _current.Id == 0)
            return;

        MasterDetail.SetBusy(true);
        try
        {
            await _client.GaltaroTenant.Scheduler.DeleteAdornmentTemplateAsync(_current.Id);
            ClearEditor();
            await RefreshListAsync(null);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private void ClearEditor()
    {
        _current = null;
        // Clears the selection without firing the handler, since _current is already null.
        _suppressSelection = true;
        AdornmentList.SelectedItem = null;
        _suppressSelection = false;
        MasterDetail.ShowDetail(false);
        MasterDetail.SetHasSelection(false);
    }

    // -------------------------------------------------------------- dirty tracking & preview

    private void OnFieldChanged(object sender, RoutedEventArgs e)
    {
        UpdatePreview();
        MarkDirty();
    }

    private void OnNumberChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // Offsets do not appear in the preview, so only the dirty state is updated.
        MarkDirty();
    }

    private void OnColorChanged(ColorPicker sender, ColorChangedEventArgs args)
    {
        UpdateSwatches();
        UpdatePreview();
        MarkDirty();
    }

    /// <summary>
    /// Keeps the colored swatches showing the current back and fore colors.
    /// </summary>
    private void UpdateSwatches()
    {
        BackSwatch.Background = new SolidColorBrush(BackColorPicker.Color);
        ForeSwatch.Background = new SolidColorBrush(ForeColorPicker.Color);
    }

    private void OnImageChanged(object sender, SelectionChangedEventArgs e)
    {
        // During PopulateEditor, _imageId has already been set from the template and must not be
        // overwritten.
        if (_loading)
            return;
        // A SelectedValue that is null or not an int counts as no image.
        _imageId = (ImageCombo.SelectedValue as int?) ?? 0;
        UpdatePreview();
        MarkDirty();
    }

    private void MarkDirty()
    {
        if (_loading)
            return;
        // Putting every field back to its loaded value clears the dirty flag again.
        ActionBar.IsDirty = CurrentSignature() != _baselineSignature;
    }

    private void UpdatePreview()
    {
        PreviewBorder.Background = new SolidColorBrush(BackColorPicker.Color);

        // An id of 0, or one missing from _images, gives a text-only preview.
        var img = _imageId > 0
            ? _images.FirstOrDefault(v => v.Id == _imageId)?.Source
            : null;

        if (img != null)
        {
            PreviewImage.Source = img;
            PreviewImage.Visibility = Visibility.Visible;
            // Next to an image the text is shown as typed, even when empty; without an image,
            // blank text shows the "(text)" placeholder.
            PreviewText.Text = TextBox.Text ?? string.Empty;
            PreviewText.Foreground = new SolidColorBrush(ForeColorPicker.Color);
        }
        else
        {
            PreviewImage.Visibility = Visibility.Collapsed;
            PreviewText.Foreground = new SolidColorBrush(ForeColorPicker.Color);
            var txt = TextBox.Text?.Trim();
            PreviewText.Text = string.IsNullOrEmpty(txt) ? "(text)" : txt;
        }
    }

    // -------------------------------------------------------------- helpers

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    /// <summary>
    /// Field-by-field copy; ImageData is an array, so the clone refers to the same bytes.
    /// </summary>
    private static AdornmentTemplateDto Clone(AdornmentTemplateDto s) => new()
    {
        Id = s.Id,
        Name = s.Name,
        Location = s.Location,
        Alignment = s.Alignment,
        Xoffset = s.Xoffset,
        Yoffset = s.Yoffset,
        Text = s.Text,
        BackColor = s.BackColor,
        ForeColor = s.ForeColor,
        ImageId = s.ImageId,
        ImageData = s.ImageData
    };

    private static void SelectByTag(ComboBox combo, string tag)
    {
        foreach (var item in combo.Items)
        {
            if (item is ComboBoxItem ci && ci.Tag is string t && t == tag)
            {
                combo.SelectedItem = ci;
                return;
            }
        }
        // If no tag matches, the first item is selected so the combo is never left blank.
        combo.SelectedIndex = 0;
    }

    private static Color FromArgb(int argb)
    {
        // Splits the packed value into bytes, so 0xFFE1E1E1 gives A=255, R=225, G=225, B=225.
        byte a = (byte)((argb >> 24) & 0xFF);
        byte r = (byte)((argb >> 16) & 0xFF);
        byte g = (byte)((argb >> 8) & 0xFF);
        byte b = (byte)(argb & 0xFF);
        return Color.FromArgb(a, r, g, b);
    }

    /// <summary>
    /// An alpha of 128 or more sets the sign bit, so opaque colors become negative ints that
    /// FromArgb unpacks back to the same bytes.
    /// </summary>
    private static int ToArgb(Color c) => (c.A << 24) | (c.R << 16) | (c.G << 8) | c.B;
}
