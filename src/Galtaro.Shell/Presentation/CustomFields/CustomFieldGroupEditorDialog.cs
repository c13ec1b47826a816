/*
 * Shows a modal dialog with one labelled editor per custom field, each built by
 * CustomFieldEditorFactory. It keeps a getter for each editable field in display order. After the
 * content is built, it records a signature of all current values as a baseline. Save is enabled
 * only while the live signature differs from that baseline. When Save is pressed, it returns the
 * fields whose current value differs from the value stored on their link.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.CustomFields;

public sealed class CustomFieldGroupEditorDialog : ContentDialog
{
    /// <summary>
    /// Holds only editable fields, in display order; both the dirty signature and the saved result
    /// read values through these getters.
    /// </summary>
    private readonly List<(CustomFieldLinkDto Link, Func<string?> Get)> _editors = new();
    /// <summary>
    /// Captured once, after every editor exists; RecomputeDirty compares the live signature against
    /// it.
    /// </summary>
    private string _baseline = string.Empty;

    private CustomFieldGroupEditorDialog(IReadOnlyList<CustomFieldLinkDto> fields, CustomFieldLinkDto focusField)
    {
        Title = "Custom Fields";
        PrimaryButtonText = "Save";
        CloseButtonText = "Cancel";
        DefaultButton = ContentDialogButton.Primary;
        // Starts disabled and is switched on only by RecomputeDirty, when a value differs from the
        // baseline.
        IsPrimaryButtonEnabled = false;

        StackPanel list = new() { Spacing = 12 };
        FrameworkElement? focusTarget = null;

        foreach (CustomFieldLinkDto field in fields)
        {
            (FrameworkElement editor, Func<string?> get, bool editable) result = CustomFieldEditorFactory.Build(field);
            TextBlock label = new()
            {
                Text = field.CustomField.Name,
                Style = Application.Current.Resources["GaltaroFieldLabelStyle"] as Style,
            };

            list.Children.Add(new StackPanel
            {
                Spacing = 2,
                Children = { label, result.editor },
            });

            if (result.editable)
            {
                // Read-only editors are skipped, so they never count toward dirtiness or appear in
                // the result.
                _editors.Add((field, result.get));
                WireDirty(result.editor);
            }

            // Matched by Id, not by reference; if several fields share the Id, the last one wins,
            // and with no match focusTarget stays null.
            if (field.Id == focusField.Id)
            {
                focusTarget = result.editor;
            }
        }

        ScrollViewer scroll = new()
        {
            Content = list,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollMode = ScrollMode.Disabled,
            MaxHeight = 520,
        };

        // MaxHeight caps the height so a long field list scrolls in place instead of filling the screen.
        EditorDialogChrome.Apply(this, new StackPanel { Width = 380, Padding = new Thickness(10, 5, 10, 5), Children = { scroll } });
        _baseline = CurrentSignature();

        // Focus is requested only once the dialog has opened; the null check covers the case where
        // no field matched.
        Opened += (_, _) => focusTarget?.Focus(FocusState.Programmatic);
    }

    /// <summary>
    /// The unit separator keeps neighbouring values apart, so "a","bc" and "ab","c" give different
    /// signatures; a null value counts as empty.
    /// </summary>
    private string CurrentSignature()
        => string.Join("\u001F", _editors.Select(e => e.Get() ?? string.Empty));

    private void RecomputeDirty() => IsPrimaryButtonEnabled = CurrentSignature() != _baseline;

    /// <summary>
    /// Editors of any type not listed here get no handler, so edits to them never re-enable Save.
    /// </summary>
    private void WireDirty(FrameworkElement editor)
    {
        switch (editor)
        {
            case TextBox box:
                box.TextChanged += (_, _) => RecomputeDirty();
                break;
            case ComboBox box:
                box.SelectionChanged += (_, _) => RecomputeDirty();
                break;
            case CheckBox box:
                // A CheckBox needs both events, because checking and unchecking raise different
                // events.
                box.Checked += (_, _) => RecomputeDirty();
                box.Unchecked += (_, _) => RecomputeDirty();
                break;
            case CalendarDatePicker picker:
                picker.DateChanged += (_, _) => RecomputeDirty();
                break;
            case NumberBox number:
                number.ValueChanged += (_, _) => RecomputeDirty();
                break;
        }
    }

    // Opens the group dialog for [fields], focused on [focusField]. Resolves to the changed
    // values (each with its link Id) when Save was pressed, or null when cancelled.
    public static async Task<IReadOnlyList<CustomFieldValueDto>?> ShowAsync(
        XamlRoot xamlRoot, IReadOnlyList<CustomFieldLinkDto> fields, CustomFieldLinkDto focusField)
    {
        CustomFieldGroupEditorDialog dialog = new(fields, focusField) { XamlRoot = xamlRoot };
        ContentDialogResult result = await dialog.ShowAsync();
        if (result != ContentDialogResult.Primary)
        {
            return null;
        }

        List<CustomFieldValueDto> changed = new();
        foreach ((CustomFieldLinkDto link, Func<string?> get) in dialog._editors)
        {
            string raw = get() ?? string.Empty;
            // Compares against the stored link value, not the dialog baseline; null and empty
            // count as equal, and the ordinal comparison treats "abc" and "ABC" as different.
            if (!string.Equals(raw, link.Value ?? string.Empty, StringComparison.Ordinal))
            {
                changed.Add(new CustomFieldValueDto { Id = link.Id, Value = raw });
            }
        }

        // This may be an empty list, which differs from the null returned on cancel.
        return changed;
    }
}
