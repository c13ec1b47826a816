/*
 * Edits a contact tag's name, description, symbol, flavor bits and three optional ARGB colors,
 * enabling Save only when the values differ from what was there at load. Values seeded through
 * SetColors, SetFlavor or the text boxes before Loaded fires become part of the baseline, which
 * OnLoaded captures as a pipe-joined signature of all fields. Each later text, check or color
 * change rebuilds that signature and compares it with the baseline. Per-picker interaction flags
 * decide whether each color getter returns a value or null.
 */
namespace Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno.Toolkit.UI;
using Galtaro.Shell.Helpers;

/// <summary>
/// Create / edit dialog for a contact tag. Name + description + flavor checkboxes
/// + symbol + colors with a live preview.
/// </summary>
public sealed partial class ContactTagEditorDialog : ContentDialog
{
    // Curated symbol picker — common Segoe Fluent Icons glyphs, given as code points.
    private static readonly IReadOnlyList<string> CuratedSymbols = new[]
    {
        0xE715, 0xE725, 0xE76C, 0xE789, 0xE13D, 0xE16C, 0xE720, 0xE91F,
        0xE133, 0xE787, 0xE104, 0xE10F, 0xF142, 0xE1A8, 0xE19F, 0xE1F6,
        0xE1A6, 0xE13C, 0xE170, 0xE74E, 0xE12C, 0xE158, 0xE721, 0xE713,
    }.Select(cp => char.ConvertFromUtf32(cp)).ToArray();

    /// <summary>
    /// Set when a color is seeded or changed by the user; while false, the matching getter returns
    /// null.
    /// </summary>
    private bool _bgInteracted;
    private bool _borderInteracted;
    private bool _textInteracted;
    /// <summary>
    /// Raised only during SetColors, so programmatic picker updates are not counted as user
    /// interaction in OnColorChanged.
    /// </summary>
    private bool _suppressInteractionFlag;

    // Dirty-flag baseline: snapshot of the editable fields at load time. The
    // Primary (Save) button stays disabled until any of these diverges.
    private string _baseline = string.Empty;
    /// <summary>
    /// Stays false until Loaded, so seeding calls that raise change events cannot enable Save
    /// before the baseline exists.
    /// </summary>
    private bool _ready;

    public ContactTagEditorDialog()
    {
        // Must run before the named controls below are touched, since they are created here.
        InitializeComponent();
        DialogEnterKey.KeepInTextBox(DescriptionBox);

        BackgroundColorPicker.ColorChanged += OnColorChanged;
        BorderColorPicker.ColorChanged += OnColorChanged;
        TextColorPicker.ColorChanged += OnColorChanged;

        SymbolPickerGrid.ItemsSource = CuratedSymbols;
        Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribed so the baseline is captured only once, even if the dialog is loaded again.
        Loaded -= OnLoaded;
        _ready = true;
        _baseline = CurrentSignature();
        // Forced off because the current values equal the baseline just taken.
        IsPrimaryButtonEnabled = false;
    }

    /// <summary>
    /// Builds the dirty-check key, e.g. name "VIP", empty description and symbol, both flavors, no
    /// colors gives "VIP|||6|null|null|null".
    /// </summary>
    private string CurrentSignature()
    {
        var sep = '|';
        Span<string> parts = new string[7];
        parts[0] = NameBox.Text ?? string.Empty;
        parts[1] = DescriptionBox.Text ?? string.Empty;
        parts[2] = SymbolTextBox.Text ?? string.Empty;
        parts[3] = GetFlavor().ToString();
        parts[4] = GetBackgroundColor() is int b ? b.ToString() : "null";
        parts[5] = GetBorderColor() is int bo ? bo.ToString() : "null";
        parts[6] = GetTextColor() is int t ? t.ToString() : "null";

        var sb = new List<string>(7);
        foreach (var p in parts) sb.Add(p);
        return string.Join(sep, sb);
    }

    private void RecomputeDirty()
    {
        if (!_ready) return;
        IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
    }

    private void OnFieldChanged(object sender, TextChangedEventArgs e) => RecomputeDirty();
    private void OnCheckChanged(object sender, RoutedEventArgs e) => RecomputeDirty();

    /// <summary>
    /// Primes the dialog with existing values (edit mode). Color ints are ARGB;
    /// null means "no color".
    /// </summary>
    public void SetColors(int? backgroundColor, int? borderColor, int? textColor)
    {
        // Cleared in finally so an exception cannot leave user color changes ignored.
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
            _suppressInteractionFlag = false;
        }
        // Refreshes the preview even when every argument is null and no picker changed.
        UpdatePreview();
    }

    /// <summary>
    /// Bit 2 maps to Transactional and bit 4 to Marketing; other bits are dropped, so seeding 7
    /// reads back as 6 from GetFlavor.
    /// </summary>
    public void SetFlavor(int flavor)
    {
        TransactionalCheckBox.IsChecked = (flavor & 2) != 0;
        MarketingCheckBox.IsChecked = (flavor & 4) != 0;
    }

    public int GetFlavor()
    {
        var flavor = 0;
        if (TransactionalCheckBox.IsChecked == true) flavor |= 2;
        if (MarketingCheckBox.IsChecked == true) flavor |= 4;
        return flavor;
    }

    /// <summary>
    /// Returns the background color, or null if it was neither seeded nor changed by the user.
    /// </summary>
    public int? GetBackgroundColor() => _bgInteracted ? ColorToInt(BackgroundColorPicker.Color) : null;

    public int? GetBorderColor() => _borderInteracted ? ColorToInt(BorderColorPicker.Color) : null;

    public int? GetTextColor() => _textInteracted ? ColorToInt(TextColorPicker.Color) : null;

    private void OnColorChanged(ColorPicker sender, ColorChangedEventArgs args)
    {
        if (!_suppressInteractionFlag)
        {
            // The sender is matched by reference to know which color's flag to set.
            if (sender == BackgroundColorPicker) _bgInteracted = true;
            else if (sender == BorderColorPicker) _borderInteracted = true;
            else if (sender == TextColorPicker) _textInteracted = true;
        }
        // Preview and dirty state update on every change, including suppressed ones; before
        // Loaded, RecomputeDirty returns early.
        UpdatePreview();
        RecomputeDirty();
    }

    private void OnSymbolPicked(object sender, RoutedEventArgs e)
    {
        // Only buttons whose Tag holds a string are handled; the flyout closes after the symbol is
        // copied into the text box.
        if (sender is Button b && b.Tag is string s)
        {
            SymbolTextBox.Text = s;
            SymbolPickerFlyout.Hide();
        }
    }

    private void UpdatePreview()
    {
        // Uses the raw picker colors, so a color whose getter returns null still shows the
        // picker's current color here.
        var bg = BackgroundColorPicker.Color;
        var border = BorderColorPicker.Color;
        var text = TextColorPicker.Color;

        TagPreviewBorder.Background = new SolidColorBrush(bg);
        TagPreviewBorder.BorderBrush = new SolidColorBrush(border);
        TagPreviewBorder.BorderThickness = new Thickness(1);
        TagPreviewText.Foreground = new SolidColorBrush(text);
        TagPreviewIcon.Foreground = new SolidColorBrush(text);
    }

    /// <summary>
    /// Masking each shifted byte makes negative ints decode correctly: 0xFF336699 gives A=255,
    /// R=0x33, G=0x66, B=0x99.
    /// </summary>
    private static Windows.UI.Color ColorFromInt(int argb) => Windows.UI.Color.FromArgb(
        (byte)((argb >> 24) & 0xFF),
        (byte)((argb >> 16) & 0xFF),
        (byte)((argb >> 8) & 0xFF),
        (byte)(argb & 0xFF));

    /// <summary>
    /// An alpha of 128 or more lands in the sign bit, so opaque colors come back as negative ints
    /// and round-trip through ColorFromInt.
    /// </summary>
    private static int ColorToInt(Windows.UI.Color c)
        => (c.A << 24) | (c.R << 16) | (c.G << 8) | c.B;
}
