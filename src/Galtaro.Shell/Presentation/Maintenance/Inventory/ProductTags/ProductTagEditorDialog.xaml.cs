/*
 * A dialog for editing a product tag's name, type and three optional colors, whose primary button
 * is enabled only while the current values differ from those present when it loaded. Callers fill
 * it through SetTagTypes and SetColors before it is shown, then read the results back through the
 * getters. A color is reported as null until the caller supplies it or the user changes its
 * picker, tracked by one flag per picker. A preview border mirrors all three picker colors after
 * each change.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Products;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags;

public sealed partial class ProductTagEditorDialog : ContentDialog
{
    /// <summary>
    /// Signature captured once on load; every later dirty check compares against it.
    /// </summary>
    private string _baseline = string.Empty;
    private bool _bgInteracted, _borderInteracted, _textInteracted;
    /// <summary>
    /// True only while SetColors writes picker colors, so OnColorChanged marks no picker as
    /// interacted during that time.
    /// </summary>
    private bool _suppressInteractionFlag;
    /// <summary>
    /// Until Loaded fires, RecomputeDirty does nothing, so values set before display cannot enable
    /// the primary button.
    /// </summary>
    private bool _ready;

    public ProductTagEditorDialog()
    {
        InitializeComponent();
        BackgroundColorPicker.ColorChanged += OnColorChanged;
        BorderColorPicker.ColorChanged += OnColorChanged;
        TextColorPicker.ColorChanged += OnColorChanged;
        Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Unsubscribing keeps the baseline from being recaptured if the dialog loads again.
        Loaded -= OnLoaded;
        _ready = true;
        // For example, name Sale, type 3 and no colors gives "Sale|3|null|null|null".
        _baseline = CurrentSignature();
        IsPrimaryButtonEnabled = false;
    }

    private string CurrentSignature() =>
        string.Join('|',
            NameBox.Text ?? string.Empty,
            GetTagTypeId()?.ToString() ?? "0",
            GetBackgroundColor()?.ToString() ?? "null",
            GetBorderColor()?.ToString() ?? "null",
            GetTextColor()?.ToString() ?? "null");

    private void RecomputeDirty()
    {
        if (_ready)
        {
            // Editing values back to the baseline disables the button again, since this compares
            // states rather than counting edits.
            IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
        }
    }

    private void OnFieldChanged(object sender, TextChangedEventArgs e) => RecomputeDirty();

    private void OnComboChanged(object sender, SelectionChangedEventArgs e) => RecomputeDirty();

    public void SetTagTypes(IReadOnlyList<ProductTagTypeDto> types, int? selectedId)
    {
        TagTypeCombo.ItemsSource = types;
        // A null or unmatched selectedId leaves nothing selected, so GetTagTypeId returns null.
        TagTypeCombo.SelectedItem = types.FirstOrDefault(t => t.Id == selectedId);
    }

    public int? GetTagTypeId() => (TagTypeCombo.SelectedItem as ProductTagTypeDto)?.Id;

    public void SetColors(int? backgroundColor, int? borderColor, int? textColor)
    {
        _suppressInteractionFlag = true;
        try
        {
            if (backgroundColor.HasValue)
            {
                BackgroundColorPicker.Color = ColorFromInt(backgroundColor.Value);
                _bgInteracted = true;
            }

            if (borderColor.HasValue)
            {
                BorderColorPicker.Color = ColorFromInt(borderColor.Value);
                _borderInteracted = true;
            }

            if (textColor.HasValue)
            {
                TextColorPicker.Color = ColorFromInt(textColor.Value);
                _textInteracted = true;
            }
        }
        finally
        {
            // The finally block clears the flag even if a picker assignment throws.
            _suppressInteractionFlag = false;
        }

        UpdatePreview();
    }

    /// <summary>
    /// Null while untouched, so a picker's default color is never reported as chosen.
    /// </summary>
    public int? GetBackgroundColor() => _bgInteracted ? ColorToInt(BackgroundColorPicker.Color) : null;

    public int? GetBorderColor() => _borderInteracted ? ColorToInt(BorderColorPicker.Color) : null;

    public int? GetTextColor() => _textInteracted ? ColorToInt(TextColorPicker.Color) : null;

    private void OnColorChanged(ColorPicker sender, ColorChangedEventArgs args)
    {
        if (!_suppressInteractionFlag)
        {
            // Any change outside SetColors marks that picker's color as chosen.
            if (sender == BackgroundColorPicker) _bgInteracted = true;
            else if (sender == BorderColorPicker) _borderInteracted = true;
            else if (sender == TextColorPicker) _textInteracted = true;
        }

        UpdatePreview();
        RecomputeDirty();
    }

    private void UpdatePreview()
    {
        TagPreviewBorder.Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(BackgroundColorPicker.Color);
        TagPreviewBorder.BorderBrush = new Microsoft.UI.Xaml.Media.SolidColorBrush(BorderColorPicker.Color);
        TagPreviewBorder.BorderThickness = new Microsoft.UI.Xaml.Thickness(1);
        TagPreviewText.Foreground = new Microsoft.UI.Xaml.Media.SolidColorBrush(TextColorPicker.Color);
    }

    private static Windows.UI.Color ColorFromInt(int argb)
    {
        // Unpacks 0xAARRGGBB; masking undoes sign extension, so 0x80FF0000 (a negative int) gives
        // A=128, R=255, G=0, B=0.
        return Windows.UI.Color.FromArgb(
            (byte)((argb >> 24) & 0xFF),
            (byte)((argb >> 16) & 0xFF),
            (byte)((argb >> 8) & 0xFF),
            (byte)(argb & 0xFF));
    }

    private static int ColorToInt(Windows.UI.Color c)
    {
        // An alpha of 128 or more lands in the sign bit and yields a negative int, which
        // ColorFromInt unpacks back to the same color.
        return (c.A << 24) | (c.R << 16) | (c.G << 8) | c.B;
    }
}
