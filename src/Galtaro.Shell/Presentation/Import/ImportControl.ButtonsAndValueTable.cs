using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Storage;
using Galtaro.Data.Dto.Import;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Import;

/// <summary>
/// The busy marker of the first load, the remembered import area, the run and delete-definition buttons, the name prompt
/// of the definitions, the value table of a mapping row, and taking a suggested list entry for a
/// file value that matched none.
/// </summary>
public sealed partial class ImportControl : UserControl, IClosableControl
{
    private const string SavedTargetKeySetting = "Import.TargetKey";

    // Shows the busy ring until disposed.
    private IDisposable MarkBusy()
    {
        BusyRing.Visibility = Visibility.Visible;
        BusyRing.IsActive = true;
        return new BusyMark(this);
    }

    private sealed class BusyMark(ImportControl owner) : IDisposable
    {
        public void Dispose()
        {
            owner.BusyRing.IsActive = false;
            owner.BusyRing.Visibility = Visibility.Collapsed;
        }
    }

    // The area last imported into on this machine is chosen again on opening; from then on the
    // area picked is remembered.
    private async Task LoadSavedSettingsAsync()
    {
        var settings = ApplicationData.Current.LocalSettings.Values;
        AreaList.SelectionChanged += (_, _) =>
        {
            if (AreaList.SelectedItem is ImportTargetDto picked)
                settings[SavedTargetKeySetting] = picked.Key;
        };

        if (settings.TryGetValue(SavedTargetKeySetting, out var saved) && saved is string key
            && _targets.FirstOrDefault(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase)) is { } target)
        {
            _target = target;
            AreaList.SelectedItem = target;
            AreaTitle.Text = $"into {target.Label}";
            await LoadProfilesAsync(null);
            await LoadHistoryAsync();
        }
    }

    private async void RunButton_Click(object sender, RoutedEventArgs e)
    {
        if (_batch is null || _client is null)
            return;
        await BusyAsync(StartRunAsync);
    }

    private async void DeleteDefinitionButton_Click(object sender, RoutedEventArgs e)
    {
        if (SelectedProfile is not { } profile || _client is null)
            return;
        if (await Dialog($"Delete \"{profile.Name}\"?", "Past imports keep the settings they ran with.", "Delete").ShowAsync()
            != ContentDialogResult.Primary)
            return;

        await BusyAsync(async () =>
        {
            await _client.GaltaroTenant.Import.DeleteProfileAsync(profile.Id);
            await LoadProfilesAsync(null);
        });
    }

    // A definition's name and optional description; null when the dialog is left without saving.
    private async Task<(string Name, string? Description)?> AskNameAsync(string title, string? name, string? description)
    {
        var nameBox = new TextBox { Header = "Name", Text = name ?? string.Empty, MaxLength = 100 };
        var descriptionBox = new TextBox { Header = "Description (optional)", Text = description ?? string.Empty, MaxLength = 500 };
        var panel = new StackPanel { Spacing = 12, MinWidth = 360 };
        panel.Children.Add(nameBox);
        panel.Children.Add(descriptionBox);

        var dialog = Dialog(title, panel, "Save");
        dialog.IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(nameBox.Text);
        nameBox.TextChanged += (_, _) => dialog.IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(nameBox.Text);
        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            return null;

        return (nameBox.Text.Trim(), string.IsNullOrWhiteSpace(descriptionBox.Text) ? null : descriptionBox.Text.Trim());
    }

    // The file values of one list field that name a list entry differently. The mapping takes the
    // edited table only when the dialog is confirmed.
    internal async Task EditValueTableAsync(ImportTargetFieldDto field, ImportFieldMappingDto mapping)
    {
        var pairs = mapping.ValueMap.Select(v => new ImportValueMapDto { From = v.From, ToId = v.ToId }).ToList();
        var rows = new StackPanel { Spacing = 6 };

        void Render()
        {
            rows.Children.Clear();
            foreach (var pair in pairs)
            {
                var line = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
                line.Children.Add(new TextBlock { Text = pair.From, MinWidth = 180, VerticalAlignment = VerticalAlignment.Center });
                var to = new ComboBox
                {
                    ItemsSource = field.LookupOptions,
                    DisplayMemberPath = nameof(ImportLookupOptionDto.Name),
                    SelectedItem = field.LookupOptions.FirstOrDefault(o => o.Id == pair.ToId),
                    MinWidth = 200,
                };
                to.SelectionChanged += (_, _) =>
                {
                    if (to.SelectedItem is ImportLookupOptionDto option)
                        pair.ToId = option.Id;
                };
                var remove = new Button { Content = new FontIcon { Glyph = "\uE711", FontSize = 12 } };
                remove.Click += (_, _) => { pairs.Remove(pair); Render(); };
                line.Children.Add(to);
                line.Children.Add(remove);
                rows.Children.Add(line);
            }
        }
        Render();

        var fromBox = new TextBox { PlaceholderText = "As the file has it", MinWidth = 180 };
        var toBox = new ComboBox { ItemsSource = field.LookupOptions, DisplayMemberPath = nameof(ImportLookupOptionDto.Name), PlaceholderText = "List entry", MinWidth = 200 };
        var add = new Button { Content = "Add" };
        add.Click += (_, _) =>
        {
            if (string.IsNullOrWhiteSpace(fromBox.Text) || toBox.SelectedItem is not ImportLookupOptionDto option)
                return;
            pairs.Add(new ImportValueMapDto { From = fromBox.Text.Trim(), ToId = option.Id });
            fromBox.Text = string.Empty;
            toBox.SelectedItem = null;
            Render();
        };
        var addRow = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        addRow.Children.Add(fromBox);
        addRow.Children.Add(toBox);
        addRow.Children.Add(add);

        var panel = new StackPanel { Spacing = 12, MinWidth = 520 };
        panel.Children.Add(new TextBlock
        {
            Text = $"File values that mean a {field.Label.ToLowerInvariant()} in your list, spelled differently. Case and spaces are already ignored.",
            TextWrapping = TextWrapping.Wrap,
        });
        panel.Children.Add(rows);
        panel.Children.Add(addRow);

        if (await Dialog(field.Label + ": value table", panel, "OK").ShowAsync() == ContentDialogResult.Primary)
        {
            // The list is filled in place: the row's Collect hands this same list on.
            mapping.ValueMap.Clear();
            mapping.ValueMap.AddRange(pairs);
        }
    }

    // A file value that matched no list entry is taken to mean the entry picked: it goes into the
    // field mapping's value table, and the review is checked again.
    private async Task AcceptUnmatchedAsync(string fieldKey, string value, string targetFieldKey, int lookupId)
    {
        var mapping = _settings.Mappings.FirstOrDefault(m => string.Equals(m.FieldKey, targetFieldKey, StringComparison.OrdinalIgnoreCase))
                      ?? _settings.Mappings.FirstOrDefault(m => string.Equals(m.FieldKey, fieldKey, StringComparison.OrdinalIgnoreCase));
        if (mapping is null)
            return;

        mapping.ValueMap.RemoveAll(v => string.Equals(v.From, value, StringComparison.OrdinalIgnoreCase));
        mapping.ValueMap.Add(new ImportValueMapDto { From = value, ToId = lookupId });
        await SaveAndPreviewAsync();
    }
}
