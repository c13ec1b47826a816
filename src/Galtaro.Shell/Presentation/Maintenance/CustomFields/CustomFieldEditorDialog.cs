/*
 * Shows a modal form for adding or editing one custom field definition and turns the confirmed
 * form into a new CustomFieldAdminDto. The constructor fills the controls from an existing DTO or
 * from defaults, then stores a signature string of the whole form as the clean baseline. Every
 * change handler rebuilds that signature and enables Save only while it differs from the baseline.
 * The static ShowAsync builds and awaits the dialog, and reads the controls back only after the
 * primary button. Lookup values are kept in an observable collection bound to the list, and are
 * returned only when the editor type is Lookup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.CustomFields.Enums;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.CustomFields;

// Add/edit one catalog entry. The caller assigns XamlRoot before awaiting ShowAsync.
public sealed partial class CustomFieldEditorDialog : ContentDialog
{
    /// <summary>
    /// Items offered in the editor-type combo, in this display order.
    /// </summary>
    private static readonly EditorTypeEnum[] _editorTypes =
        { EditorTypeEnum.Text, EditorTypeEnum.Date, EditorTypeEnum.SpinEdit, EditorTypeEnum.Lookup };

    /// <summary>
    /// Zero when adding, otherwise the edited field's Id; passed unchanged into the returned DTO.
    /// </summary>
    private readonly int _id;
    /// <summary>
    /// Backing rows for the lookup list; adds, removals and edits here all feed the dirty
    /// signature.
    /// </summary>
    private readonly ObservableCollection<ValueRow> _values = new();
    private string _baseline = string.Empty;

    public CustomFieldEditorDialog(CustomFieldAdminDto? existing)
    {
        InitializeComponent();
        EditorDialogChrome.Apply(this, (FrameworkElement)Content);

        EditorTypeCombo.ItemsSource = _editorTypes;
        ValuesList.ItemsSource = _values;

        _id = existing?.Id ?? 0;
        if (existing != null)
        {
            Title = "Edit Custom Field";
            NameBox.Text = existing.Name ?? string.Empty;
            CaptionBox.Text = existing.Caption ?? string.Empty;
            PresentationBox.Text = existing.Presentation ?? string.Empty;
            // The stored int is cast to the enum so it can match one of the enum items in the
            // combo.
            EditorTypeCombo.SelectedItem = (EditorTypeEnum)existing.EditorTypeId;
            LimitToListCheck.IsChecked = existing.LimitToList;
            IsEntityCheck.IsChecked = existing.IsEntity;
            IsEventCheck.IsChecked = existing.IsEvent;
            IsOrderItemCheck.IsChecked = existing.IsOrderItem;
            IsPetCheck.IsChecked = existing.IsPet;
            foreach (var v in existing.Values)
                _values.Add(new ValueRow { Id = v.Id, Value = v.Value });
        }
        else
        {
            Title = "Add Custom Field";
            EditorTypeCombo.SelectedItem = EditorTypeEnum.Text;
        }

        UpdateLookupSectionVisibility();

        // Taken only after every control is filled, so the loaded state counts as clean and Save
        // starts disabled.
        _baseline = CurrentSignature();
        IsPrimaryButtonEnabled = false;
    }

    // A deterministic string of the entire form's current state, used to detect a dirty form for
    // the Save button.
    private string CurrentSignature() =>
        string.Join('|',
            NameBox.Text ?? string.Empty,
            CaptionBox.Text ?? string.Empty,
            PresentationBox.Text ?? string.Empty,
            (EditorTypeCombo.SelectedItem is EditorTypeEnum et ? (int)et : 1).ToString(),
            (LimitToListCheck.IsChecked ?? false).ToString(),
            (IsEntityCheck.IsChecked ?? false).ToString(),
            (IsEventCheck.IsChecked ?? false).ToString(),
            (IsOrderItemCheck.IsChecked ?? false).ToString(),
            (IsPetCheck.IsChecked ?? false).ToString(),
            string.Join(",", _values.Select(v => v.Value)));

    /// <summary>
    /// Because the whole signature is compared, undoing an edit, such as retyping the original
    /// name, disables Save again.
    /// </summary>
    private void RecomputeDirty() =>
        IsPrimaryButtonEnabled = CurrentSignature() != _baseline;

    private void OnFieldChanged(object sender, Microsoft.UI.Xaml.Controls.TextChangedEventArgs e) =>
        RecomputeDirty();

    private void OnCheckChanged(object sender, RoutedEventArgs e) =>
        RecomputeDirty();

    private void OnValueRowChanged(object sender, Microsoft.UI.Xaml.Controls.TextChangedEventArgs e) =>
        RecomputeDirty();
    
    public static async Task<CustomFieldAdminDto?> ShowAsync(
        XamlRoot xamlRoot, CustomFieldAdminDto? existing)
    {
        var dlg = new CustomFieldEditorDialog(existing) { XamlRoot = xamlRoot };
        // Any result other than the primary button, including dismissal, yields null and nothing
        // is read back.
        if (await dlg.ShowAsync() != ContentDialogResult.Primary)
            return null;

        var editorType = EditorTypeCombo_Selected(dlg);

        // Caption and Presentation become null when blank, but Name is returned as typed. Values
        // are kept only for Lookup: blank rows are dropped, and SortOrder is the position among
        // the kept rows. For example, rows "A", "", "B" become A with 0 and B with 1. Rows added
        // in this dialog carry Id 0.
        return new CustomFieldAdminDto
        {
            Id = dlg._id,
            Name = dlg.NameBox.Text,
            Caption = string.IsNullOrWhiteSpace(dlg.CaptionBox.Text) ? null : dlg.CaptionBox.Text,
            Presentation = string.IsNullOrWhiteSpace(dlg.PresentationBox.Text) ? null : dlg.PresentationBox.Text,
            EditorTypeId = (int)editorType,
            LimitToList = dlg.LimitToListCheck.IsChecked ?? false,
            IsEntity = dlg.IsEntityCheck.IsChecked ?? false,
            IsEvent = dlg.IsEventCheck.IsChecked ?? false,
            IsOrderItem = dlg.IsOrderItemCheck.IsChecked ?? false,
            IsPet = dlg.IsPetCheck.IsChecked ?? false,
            Values = editorType == EditorTypeEnum.Lookup
                ? dlg._values
                    .Where(v => !string.IsNullOrWhiteSpace(v.Value))
                    .Select((v, i) => new CustomListFieldValueDto { Id = v.Id, Value = v.Value, SortOrder = i })
                    .ToList()
                : new List<CustomListFieldValueDto>()
        };
    }

    /// <summary>
    /// Falls back to Text when nothing is selected.
    /// </summary>
    private static EditorTypeEnum EditorTypeCombo_Selected(CustomFieldEditorDialog dlg) =>
        dlg.EditorTypeCombo.SelectedItem is EditorTypeEnum et
            ? et
            : EditorTypeEnum.Text;

    /// <summary>
    /// Changing the type shows or hides the value list and counts as an edit. Hidden rows stay in
    /// the collection and in the signature.
    /// </summary>
    private void EditorTypeCombo_SelectionChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
    {
        UpdateLookupSectionVisibility();
        RecomputeDirty();
    }

    // Lookup-value list only applies to List-of-Options
    private void UpdateLookupSectionVisibility() =>
        LookupSection.Visibility = EditorTypeCombo.SelectedItem is EditorTypeEnum et
            && et == EditorTypeEnum.Lookup
            ? Visibility.Visible
            : Visibility.Collapsed;

    /// <summary>
    /// With no rows, one blank row joins to the same empty text, so the Save state does not change.
    /// When rows already exist, a blank row adds a trailing comma and counts as a change.
    /// </summary>
    private void AddValue_Click(object sender, RoutedEventArgs e)
    {
        _values.Add(new ValueRow());
        RecomputeDirty();
    }

    private void DeleteValue_Click(object sender, RoutedEventArgs e)
    {
        // The delete button's Tag must hold its row; a sender without one is ignored.
        if (sender is FrameworkElement fe && fe.Tag is ValueRow row)
        {
            _values.Remove(row);
            RecomputeDirty();
        }
    }

    /// <summary>
    /// One editable lookup entry. Id is the stored value's Id, or 0 for rows added here, and only
    /// Value takes part in the signature.
    /// </summary>
    private sealed class ValueRow
    {
        public int Id { get; init; }
        public string Value { get; set; } = string.Empty;
    }
}
