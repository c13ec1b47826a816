using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.CustomFields.Enums;

namespace Galtaro.Shell.Presentation.CustomFields;

/// <summary>
/// Builds the editor for one custom field value by the field's editor type: a list when the field
/// offers lookup values, a check box, a date, a number, else a text box. Returns the editor, a
/// reader of its value as the stored string, and whether the value can be edited here (a
/// signature is shown read-only).
/// </summary>
public static class CustomFieldEditorFactory
{
    public static (FrameworkElement Editor, Func<string?> Get, bool Editable) Build(CustomFieldLinkDto field)
    {
        var saved = field.Value ?? string.Empty;
        var editorType = (EditorTypeEnum)field.CustomField.EditorTypeId;

        if (field.LookupValues is { Count: > 0 } lookups)
        {
            var options = lookups.OrderBy(l => l.Value).Select(l => l.Value).ToList();
            var combo = new ComboBox
            {
                ItemsSource = options,
                SelectedItem = options.Contains(saved) ? saved : null,
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };
            return (combo, () => combo.SelectedItem as string ?? string.Empty, true);
        }

        switch (editorType)
        {
            case EditorTypeEnum.CheckBox:
                var check = new CheckBox { IsChecked = bool.TryParse(saved, out var isChecked) && isChecked };
                return (check, () => check.IsChecked == true ? bool.TrueString : bool.FalseString, true);

            case EditorTypeEnum.Date:
                var picker = new CalendarDatePicker { HorizontalAlignment = HorizontalAlignment.Stretch };
                if (DateTime.TryParse(saved, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date))
                {
                    picker.Date = new DateTimeOffset(date);
                }
                return (picker, () => picker.Date?.Date.ToString("d", CultureInfo.CurrentCulture) ?? string.Empty, true);

            case EditorTypeEnum.SpinEdit:
                var number = new NumberBox
                {
                    SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
                    Value = double.TryParse(saved, NumberStyles.Any, CultureInfo.CurrentCulture, out var value) ? value : double.NaN,
                };
                return (number, () => double.IsNaN(number.Value) ? string.Empty : number.Value.ToString(CultureInfo.CurrentCulture), true);

            case EditorTypeEnum.Signature:
                var signature = new TextBlock { Text = string.IsNullOrEmpty(saved) ? "(not signed)" : "Signed", Opacity = 0.7 };
                return (signature, () => saved, false);

            default:
                var box = new TextBox
                {
                    Text = saved,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    AcceptsReturn = editorType == EditorTypeEnum.RichText,
                    TextWrapping = editorType == EditorTypeEnum.RichText ? TextWrapping.Wrap : TextWrapping.NoWrap,
                };
                return (box, () => box.Text, true);
        }
    }
}
