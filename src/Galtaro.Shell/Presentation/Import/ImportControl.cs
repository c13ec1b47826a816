/*
 * Holds the import wizard's profile actions and its lookup-value editors. Renaming or deleting a
 * profile calls the tenant import client and then reloads the profile list. The lookup drill-down
 * dialog writes a single value translation into the matching entry of _settings.Mappings, rebuilds
 * the mapping UI and saves and refreshes the preview while the dialog stays open.
 * BuildValueMapEditor edits the list of pairs it is given in place, so the caller sees every add
 * and remove.
 */
namespace Galtaro.Shell.Presentation.Import;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Import;
using Galtaro.Shell.Services.CustomControl;

/// <summary>
/// Guided wizard that imports tabular data into any number of target locations.
/// </summary>
public sealed partial class ImportControl : UserControl, IClosableControl
{
    // ── Upload / profile selection ──

    private async Task RenameProfileAsync(ImportProfileDto profile)
    {
        var nameBox = new TextBox { Text = profile.Name, Width = 260 };
        var dialog = new ContentDialog
        {
            XamlRoot = this.XamlRoot,
            Title = "Rename file",
            Content = nameBox,
            PrimaryButtonText = "Rename",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(nameBox.Text),
        };
        // The initial IsPrimaryButtonEnabled is read once when the dialog is built, and this
        // handler keeps it in step with the box, so Rename is only clickable for a non-blank name.
        nameBox.TextChanged += (_, _) => dialog.IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(nameBox.Text);
        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return;
        // Only the trimmed name is sent in the update object.
        await _client.GaltaroTenant.Import.UpdateProfileAsync(profile.Id, new() { Name = nameBox.Text.Trim() });
        await LoadProfilesAsync(profile.Id);
    }

    private async Task DeleteProfileAsync(ImportProfileDto profile)
    {
        // The profile is deleted as soon as this runs, and the list reload that follows passes no
        // id, unlike the rename path.
        await _client.GaltaroTenant.Import.DeleteProfileAsync(profile.Id);
        await LoadProfilesAsync();
    }

    // ── Wizard step rendering ──

    /// <summary>Drill-down editor for a lookup column's per-value record pick.</summary>
    private async Task OpenLookupMappingAsync(UnmatchedValueView view, ImportUnmatchedValueDto u)
    {
        // The raw text is set before the options check, so free-form fields still show the file
        // value even though no dialog opens.
        view.RawText = u.Value;

        // Fields are searched across every entity by key and the first match wins, so a key that
        // is not found leaves field null and only the suggestions are offered.
        var field = _entities.SelectMany(e => e.Fields).FirstOrDefault(f => f.Key == u.FieldKey);
        // Suggestions come first, followed by the field's lookup options whose Id is not already
        // suggested. For example, suggestions [A#1] and options [A#1, B#2] give [A#1, B#2].
        var options = u.Suggestions
            .Concat(field?.LookupOptions.Where(o => u.Suggestions.All(s => s.Id != o.Id)) ?? Enumerable.Empty<ImportLookupOptionDto>())
            .ToList();
        if (options.Count == 0) return; // free-form field — the text box is enough

        // The grid has three columns: two equal star columns for the label and picker, and an
        // auto-width column for the button.
        var rowPanel = new Grid { ColumnSpacing = 8 };
        rowPanel.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
        rowPanel.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
        rowPanel.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
        var pick = new ComboBox { DisplayMemberPath = nameof(ImportLookupOptionDto.Name), SelectedValuePath = nameof(ImportLookupOptionDto.Id), ItemsSource = options, MaxDropDownHeight = 300 };
        var mapButton = new Button { Content = "Map" };
        mapButton.Click += async (_, _) =>
        {
            // Nothing happens unless an option is selected.
            if (pick.SelectedItem is not ImportLookupOptionDto option) return;
            var mapping = _settings.Mappings.FirstOrDefault(m => m.FieldKey == u.FieldKey);
            // The click does nothing if the settings hold no mapping for this field key.
            if (mapping is null) return;
            // Earlier entries for the same file value are dropped, compared case-insensitively, so
            // "Acme" and "ACME" end up with one target id.
            mapping.ValueMap.RemoveAll(v => string.Equals(v.From, u.Value, StringComparison.OrdinalIgnoreCase));
            mapping.ValueMap.Add(new() { From = u.Value, ToId = option.Id });
            // The mapping UI is rebuilt before saving so it shows the new translation, and the
            // dialog stays open for further picks.
            BuildMappingUi();
            await SaveAndPreviewAsync();
        };
        rowPanel.Children.Add(Set(new TextBlock { Text = $"{u.FieldName} directory", VerticalAlignment = VerticalAlignment.Center }, 0));
        rowPanel.Children.Add(Set(pick, 1));
        rowPanel.Children.Add(Set(mapButton, 2));

        var dialog = new ContentDialog
        {
            XamlRoot = this.XamlRoot,
            Title = $"Map “{u.FieldName}” values from “{u.ColumnName}”",
            Content = new StackPanel
            {
                Spacing = 12,
                Children =
                {
                    new TextBlock { Text = "Each file value can map to a row in another directory, e.g. `owning module`.", Style = (Style)Application.Current.Resources["GaltaroSupportingTextStyle"], FontSize = 11 },
                    new TextBlock { Text = "Some columns target a lookup field that points to a directory directly, e.g. `related record` → `module`.", Style = (Style)Application.Current.Resources["GaltaroSupportingTextStyle"], FontSize = 11 },
                    rowPanel,
                    new TextBlock { Text = "Remember: New values default to “not imported” unless you provide a mapping above.", Style = (Style)Application.Current.Resources["GaltaroSupportingTextStyle"], FontSize = 11 },
                },
            },
            CloseButtonText = "Close",
        };

        // The dialog's result is ignored because all changes are made by the Map button while it
        // is open.
        await dialog.ShowAsync();
    }

    /// <summary>Editor for a lookup field's file-value → record translations.</summary>
    private StackPanel BuildValueMapEditor(ImportTargetFieldDto field, List<ImportValueMapDto> pairs)
    {
        var rows = new StackPanel { Spacing = 4 };
        var from = new TextBox { MinWidth = 180 };
        var to = new ComboBox { DisplayMemberPath = nameof(ImportLookupOptionDto.Name), ItemsSource = field.LookupOptions, MinWidth = 180 };
        var add = new Button { Content = "Add" };

        // The row list is rebuilt entirely from pairs on every call, and the placeholder text is
        // shown only when pairs is empty.
        void Render()
        {
            rows.Children.Clear();
            if (pairs.Count == 0)
                rows.Children.Add(new TextBlock { Text = "No translations yet.", Style = (Style)Application.Current.Resources["GaltaroSupportingTextStyle"] });
            foreach (var pair in pairs.ToList())
            {
                var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
                row.Children.Add(new TextBlock { Text = $"\"{pair.From}\"", VerticalAlignment = VerticalAlignment.Center, MinWidth = 180 });
                row.Children.Add(new TextBlock { Text = "→", VerticalAlignment = VerticalAlignment.Center });
                row.Children.Add(new TextBlock
                {
                    Text = field.LookupOptions.FirstOrDefault(o => o.Id == pair.ToId)?.Name ?? $"#{pair.ToId}",
                    VerticalAlignment = VerticalAlignment.Center,
                    MinWidth = 180,
                });
                var remove = new Button { Content = "Remove" };
                // The pair is removed by reference and the list is re-rendered, which changes the
                // caller's list too.
                remove.Click += (_, _) => { pairs.Remove(pair); Render(); };
                row.Children.Add(remove);
                rows.Children.Add(row);
            }
        }

        add.Click += (_, _) =>
        {
            // Adding needs both non-blank text and a selected option.
            if (string.IsNullOrWhiteSpace(from.Text) || to.SelectedItem is not ImportLookupOptionDto option) return;
            // Matching ignores surrounding spaces and case, so an existing " acme " is replaced
            // when "ACME" is added.
            pairs.RemoveAll(p => string.Equals(p.From.Trim(), from.Text.Trim(), StringComparison.OrdinalIgnoreCase));
            pairs.Add(new ImportValueMapDto { From = from.Text.Trim(), ToId = option.Id });
            // Only the text box is cleared, and the combo box keeps its selection for the next
            // entry.
            from.Text = string.Empty;
            Render();
        };

        Render();
        // The returned panel puts the input row above the rendered list.
        return new StackPanel
        {
            Spacing = 8,
            Children =
            {
                new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { from, to, add } },
                rows,
            },
        };
    }
}
