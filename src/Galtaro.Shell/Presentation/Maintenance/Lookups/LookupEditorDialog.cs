using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.UI;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

// The editor dialog for a single lookup item. Built imperatively from the descriptor's field
// list, so adding a column to a table never needs a matching XAML change. ApplyTo writes the
// edited values directly onto the bound instance. Saving is disabled until at least one field
// differs from the value captured when the dialog was built; closing with Cancel discards any
// pending edits.
public sealed class LookupEditorDialog : ContentDialog
{
    private readonly List<(LookupField Field, FrameworkElement Editor)> _editors = [];
    private readonly object _item;
    private string _baseline = string.Empty;
    private bool _dirty;

    public LookupEditorDialog(string title, IReadOnlyList<LookupField> fields, object item)
    {
        _item = item;

        Title = title;
        PrimaryButtonText = "Save";
        CloseButtonText = "Cancel";
        DefaultButton = ContentDialogButton.Primary;

        // Save starts disabled; UpdateSaveEnabled turns it on once the dialog is valid and
        // either the item is new or a field has been edited.
        IsPrimaryButtonEnabled = false;

        // Use the application's shared dialog style when one is defined.
        if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var styleObj) && styleObj is Style baseStyle)
        {
            Style = baseStyle;
        }

        // MinWidth keeps the editors from being squeezed on a small window or font scale.
        var panel = new StackPanel
        {
            Spacing = 12,
            MinWidth = 360.0,
        };

        foreach (var field in fields)
        {
            var editor = CreateEditor(field);
            _editors.Add((field, editor));
            HookEditor(editor);
            panel.Children.Add(editor);
        }

        Content = new ScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Content = panel,
        };

        // Pickers load asynchronously and call CaptureBaseline again once their selection is set.
        // This first capture covers the synchronous editors.
        CaptureBaseline();

        Opened += (_, _) => _editors.FirstOrDefault(e => e.Field.Label == FocusFieldLabel).Editor?.Focus(FocusState.Programmatic);
    }

    /// <summary>The label of the field that takes the focus when the dialog opens; null leaves the default.</summary>
    public string? FocusFieldLabel { get; set; }

    // Save is enabled only for a new item (there is no distinct "original" to diff against) or
    // once at least one field has been edited away from the baseline.
    public bool IsNewItem { get; set; }

    // Required picker fields block Save while nothing with an id is selected; required text
    // fields block Save when empty.
    private bool IsValid()
    {
        foreach (var (field, editor) in _editors)
        {
            if (!field.Required)
            {
                continue;
            }

            // Number, decimal, toggle and colour editors always hold some value, so a Required
            // flag never blocks Save for them.
            var invalid = editor switch
            {
                ComboBox combo => (combo.SelectedItem as LookupPickerItem)?.Id is null,
                TextBox text => string.IsNullOrWhiteSpace(text.Text),
                _ => false,
            };

            if (invalid)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// For a new item, validity alone decides whether Save is enabled.
    /// </summary>
    private void UpdateSaveEnabled() => IsPrimaryButtonEnabled = IsValid() && (IsNewItem || _dirty);

    private void HookEditor(FrameworkElement editor)
    {
        switch (editor)
        {
            case CheckBox checkBox:
                checkBox.Checked += OnEditorChanged;
                checkBox.Unchecked += OnEditorChanged;
                break;

            case NumberBox numberBox:
                // NumberBox.ValueChanged and ColorChanged do not use the RoutedEventHandler
                // signature, so they are wired up through lambdas.
                numberBox.ValueChanged += (_, _) => RecomputeDirty();
                break;

            case CalendarDatePicker datePicker:
                datePicker.DateChanged += (_, _) => RecomputeDirty();
                break;

            case TextBox textBox:
                textBox.TextChanged += OnEditorChanged;
                break;

            // The Color editor wraps its label and ColorPicker in a StackPanel.
            case StackPanel panel when panel.Children.OfType<ColorPicker>().FirstOrDefault() is { } picker:
                picker.ColorChanged += (_, _) => RecomputeDirty();
                break;
        }
    }

    private void OnEditorChanged(object sender, RoutedEventArgs e) => RecomputeDirty();

    private void RecomputeDirty()
    {
        // The signature is compared with the baseline rather than simply setting a flag on change,
        // so editing a field and then restoring it turns Save off again.
        _dirty = Signature() != _baseline;
        UpdateSaveEnabled();
    }

    private void CaptureBaseline()
    {
        // Once the user has made an edit, keep the existing baseline so the edit still counts.
        if (_dirty)
        {
            return;
        }

        _baseline = Signature();
        UpdateSaveEnabled();
    }

    private string Signature()
    {
        var builder = new System.Text.StringBuilder();
        foreach (var (_, editor) in _editors)
        {
            // Every editor appends a value followed by '|'. A field that changes from "1" to ""
            // therefore still shifts the signature, e.g. "True|1|" becomes "True||".
            builder.Append(editor switch
            {
                CheckBox checkBox => checkBox.IsChecked.GetValueOrDefault().ToString(),
                NumberBox numberBox => double.IsNaN(numberBox.Value) ? "0" : numberBox.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                ComboBox combo => (combo.SelectedItem as LookupPickerItem)?.Id?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "~",
                TextBox textBox => textBox.Text ?? string.Empty,
                CalendarDatePicker datePicker => datePicker.Date?.Date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty,
                StackPanel panel when panel.Children.OfType<ColorPicker>().FirstOrDefault() is { } picker => ColorToInt(picker.Color).ToString(System.Globalization.CultureInfo.InvariantCulture),
                _ => string.Empty,
            }).Append('|');
        }

        return builder.ToString();
    }

    private FrameworkElement CreateEditor(LookupField field) => field.Kind switch
    {
        LookupFieldKind.Toggle => new CheckBox
        {
            Content = field.Label,
            IsChecked = field.GetValue(_item) is true,
        },

        LookupFieldKind.Number => new NumberBox
        {
            Header = field.Label,
            Value = field.GetValue(_item) is int value ? value : 0,
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
            SmallChange = 1,
            Minimum = 0,
        },

        LookupFieldKind.Decimal => new NumberBox
        {
            Header = field.Label,
            Value = field.GetValue(_item) is decimal value ? (double)value : 0.0,
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Hidden,
            Minimum = 0,
        },

        // A label above an inline ColorPicker with a ring spectrum, colour slider and hex input.
        LookupFieldKind.Color => new StackPanel
        {
            Spacing = 4.0,
            Children =
            {
                new TextBlock { Text = field.Label, FontWeight = FontWeights.SemiBold },
                new ColorPicker
                {
                    ColorSpectrumShape = ColorSpectrumShape.Ring,
                    IsAlphaEnabled = false,
                    IsMoreButtonVisible = false,
                    IsColorSliderVisible = true,
                    IsColorChannelTextInputVisible = false,
                    IsHexInputVisible = true,
                    MinWidth = 120.0,
                }.With(picker =>
                {
                    // A value that is not a boxed int leaves the picker at its default colour. The
                    // baseline records that default colour.
                    if (field.GetValue(_item) is int argb)
                    {
                        picker.Color = ColorFromInt(argb);
                    }
                }),
            },
        },

        // A date is picked as a calendar date (local midnight); an empty picker stands for no date.
        LookupFieldKind.Date => new CalendarDatePicker
        {
            Header = field.Label,
            Date = field.GetValue(_item) is DateOnly date ? new DateTimeOffset(date.ToDateTime(TimeOnly.MinValue)) : null,
            PlaceholderText = field.Placeholder ?? string.Empty,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        },

        LookupFieldKind.Picker => new ComboBox
        {
            Header = field.Label,
            DisplayMemberPath = "Name",
            HorizontalAlignment = HorizontalAlignment.Stretch,
        }.With(comboBox => _ = PopulatePickerAsync(comboBox, field)),

        LookupFieldKind.MultilineText => new TextBox
        {
            Header = field.Label,
            Text = field.GetValue(_item) as string ?? string.Empty,
            MaxLength = field.MaxLength,
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            Height = 80.0,
            PlaceholderText = field.Placeholder ?? string.Empty,
        },

        _ => new TextBox
        {
            Header = field.Label,
            Text = field.GetValue(_item) as string ?? string.Empty,
            MaxLength = field.MaxLength,
            PlaceholderText = field.Placeholder ?? string.Empty,
        },
    };

    private async Task PopulatePickerAsync(ComboBox combo, LookupField field)
    {
        if (field.PickerItemsAsync is null)
        {
            return;
        }

        // Runs after the constructor has returned and captured its baseline. Until the items
        // arrive, this combo contributes "~" to the signature.
        var items = await field.PickerItemsAsync();
        if (field.AllowEmptyPick)
        {
            // The "(none)" entry goes at index 0, so the items[0] fallback below always refers to
            // it.
            items.Insert(0, new LookupPickerItem(null, "(none)"));
        }

        combo.ItemsSource = items;
        // The unboxing `as int?` yields null for any value that is not a boxed int. A null value
        // then matches the "(none)" entry, whose Id is null.
        var current = field.GetValue(_item) as int?;

        // AllowEmptyPick pickers fall back to the "(none)" entry when the field's current value
        // matches none of the items, rather than leaving the selection blank.
        combo.SelectedItem = items.FirstOrDefault(i => i.Id == current) ?? (field.AllowEmptyPick ? items[0] : null);
        // Subscribe only after the initial selection is set, so filling the combo never counts as
        // a user edit.
        combo.SelectionChanged += OnEditorChanged;

        // Not new edits - the user hasn't had a chance to touch this combo yet - so re-capture
        // the baseline rather than leaving "~" (placeholder/loading) in it and flipping Save on
        // the instant selection finishes.
        CaptureBaseline();
    }

    // Writes each edited value straight onto the bound instance and returns it.
    public object ApplyTo()
    {
        foreach (var (field, editor) in _editors)
        {
            // A picker with nothing selected (e.g. its items never arrived) would otherwise
            // overwrite an existing value with null. Leave the field untouched in that case,
            // unless an empty pick is allowed.
            object value;
            if (editor is ComboBox { SelectedItem: null } && !field.AllowEmptyPick)
            {
                continue;
            }

            value = editor switch
            {
                CheckBox checkBox => checkBox.IsChecked.GetValueOrDefault(),
                NumberBox numberBox when field.Kind == LookupFieldKind.Decimal => double.IsNaN(numberBox.Value) ? 0m : (decimal)numberBox.Value,
                NumberBox numberBox => double.IsNaN(numberBox.Value) ? 0 : (int)numberBox.Value,
                ComboBox combo => (combo.SelectedItem as LookupPickerItem)?.Id,
                TextBox textBox => textBox.Text,
                CalendarDatePicker datePicker => datePicker.Date is { } date ? DateOnly.FromDateTime(date.Date) : null,
                StackPanel panel when panel.Children.OfType<ColorPicker>().FirstOrDefault() is { } picker => ColorToInt(picker.Color),
                _ => null,
            };

            field.SetValue(_item, value);
        }

        return _item;
    }

    /// <summary>
    /// The inverse of ColorToInt. Masking each byte after the shift discards the sign bits that
    /// &gt;&gt; copies in for a negative int.
    /// </summary>
    private static Color ColorFromInt(int argb) => Color.FromArgb(
        (byte)(argb >> 24 & 0xFF),
        (byte)(argb >> 16 & 0xFF),
        (byte)(argb >> 8 & 0xFF),
        (byte)(argb & 0xFF));

    /// <summary>
    /// Packs the colour as ARGB, e.g. R=16, G=32, B=48 gives 0xFF102030. With full alpha the
    /// top bit is set, so the int is negative. Alpha is always 255 here because IsAlphaEnabled is
    /// false: a picker seeded from a new record's 0 starts transparent and keeps that alpha, so it
    /// is not read from the picker.
    /// </summary>
    private static int ColorToInt(Color c) => 255 << 24 | c.R << 16 | c.G << 8 | c.B;
}

// Tiny object-initializer-return helper so a control can be both configured and returned as a
// single switch-expression branch without a block lambda.
file static class Extensions
{
    /// <summary>
    /// Runs configure on the instance before returning it, so a branch can still set properties
    /// that have no initializer form.
    /// </summary>
    public static T With<T>(this T value, Action<T> configure)
    {
        configure(value);
        return value;
    }
}
