/*
 * Builds one row per custom field link. Each row holds the field's name, then either a ComboBox of
 * the field's lookup values sorted by value or a TextBox when it has none, then a clear button
 * when a delete callback is given. Each row keeps its last saved text in a captured local. An edit
 * that differs from it is written to the link's Value and handed to the save callback as a
 * CustomFieldValueDto carrying the link's Id. Initialize swaps the callbacks and rebuilds every
 * row.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.CustomFields;

namespace Galtaro.Shell.Presentation.CustomFields;

/// <summary>
/// Editor of a record's custom field values (entity card, event editor): one row per field, a
/// list when the field offers lookup values, else a text box. A changed value is saved when the
/// editor loses focus (or a list choice is made); the clear button deletes the stored value.
/// </summary>
public sealed partial class CustomFieldsControl : UserControl
{
    private readonly StackPanel _rows = new() { Spacing = 6 };
    private readonly TextBlock _empty = new() { Text = "No custom fields.", Opacity = 0.7 };
    /// <summary>
    /// A no-op by default; Initialize replaces both callbacks before it builds any row.
    /// </summary>
    private Func<CustomFieldValueDto, Task> _onSave = _ => Task.CompletedTask;
    private Func<int, Task>? _onDelete;

    public CustomFieldsControl()
    {
        var panel = new StackPanel { Spacing = 6 };
        panel.Children.Add(_empty);
        panel.Children.Add(_rows);
        Content = new ScrollViewer { Content = panel, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
    }

    /// <summary>Shows <paramref name="fields"/> (by SortOrder) and uses the callbacks for their edits.</summary>
    public void Initialize(IEnumerable<CustomFieldLinkDto>? fields, Func<CustomFieldValueDto, Task> onSave, Func<int, Task>? onDelete)
    {
        _onSave = onSave;
        _onDelete = onDelete;
        _rows.Children.Clear();

        // A null sequence shows the empty text. Ties in SortOrder fall back to the field name, so
        // links (2,"C"), (1,"B"), (1,"A") come out as A, B, C.
        var list = (fields ?? []).OrderBy(f => f.SortOrder).ThenBy(f => f.CustomField?.Name).ToList();
        _empty.Visibility = list.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        foreach (var field in list)
        {
            _rows.Children.Add(BuildRow(field));
        }
    }

    private UIElement BuildRow(CustomFieldLinkDto field)
    {
        var grid = new Grid { ColumnSpacing = 8 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var label = new TextBlock
        {
            Text = field.CustomField?.Name ?? string.Empty,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        grid.Children.Add(label);

        // Captured by the row's handlers as the baseline each edit is compared against; saves and
        // the clear button move it.
        var saved = field.Value ?? string.Empty;
        FrameworkElement editor;
        Action clear;
        if (field.LookupValues is { Count: > 0 } lookups)
        {
            var options = lookups.OrderBy(l => l.Value).ToList();
            // A stored value that is not among the lookups leaves the list unselected; it is not
            // added as an option.
            var combo = new ComboBox
            {
                ItemsSource = options.Select(o => o.Value).ToList(),
                SelectedItem = options.Any(o => o.Value == saved) ? saved : null,
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };
            combo.SelectionChanged += async (_, _) =>
            {
                // Setting SelectedItem to null in clear also raises SelectionChanged, but the
                // string test skips it, so clearing never saves an empty value.
                if (combo.SelectedItem is string value && value != saved)
                {
                    saved = value;
                    await SaveAsync(field, value);
                }
            };
            editor = combo;
            clear = () => combo.SelectedItem = null;
        }
        else
        {
            var box = new TextBox { Text = saved, HorizontalAlignment = HorizontalAlignment.Stretch };
            // Saves only when focus leaves and the text differs from saved, so tabbing through
            // unchanged boxes sends nothing.
            box.LostFocus += async (_, _) =>
            {
                var value = box.Text ?? string.Empty;
                if (value != saved)
                {
                    saved = value;
                    await SaveAsync(field, value);
                }
            };
            editor = box;
            clear = () => box.Text = string.Empty;
        }
        Grid.SetColumn(editor, 1);
        grid.Children.Add(editor);

        if (_onDelete is { } onDelete)
        {
            var delete = new Button
            {
                Content = new FontIcon { Glyph = "\uE711", FontSize = 12 }, // Cancel
                Padding = new Thickness(4),
                IsEnabled = field.Id > 0,
            };
            ToolTipService.SetToolTip(delete, "Clear this value");
            delete.Click += async (_, _) =>
            {
                // A link with an Id of 0 or less has no stored value to delete; the button was
                // also disabled for it when the row was built.
                if (field.Id <= 0)
                {
                    return;
                }
                await onDelete(field.Id);
                // Reset before clear() so the emptied editor matches saved, and the next focus
                // loss does not save an empty string back.
                saved = string.Empty;
                field.Value = null;
                clear();
            };
            Grid.SetColumn(delete, 2);
            grid.Children.Add(delete);
        }

        return grid;
    }

    private async Task SaveAsync(CustomFieldLinkDto field, string value)
    {
        // The link is updated before the callback, so it matches the editor while the save is
        // pending.
        field.Value = value;
        await _onSave(new CustomFieldValueDto { Id = field.Id, Value = value });
    }
}
