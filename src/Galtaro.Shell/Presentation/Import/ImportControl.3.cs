/*
 * Drives the import control's steps: loading, picking a file, managing mapping profiles,
 * confirming and starting a run, and editing a field's value table. OnLoaded subscribes to hub
 * progress and runs the initial LoadAsync. OnChooseFile reads the chosen file and hands its name
 * and content to StageAsync. OnRun can only proceed once a batch is staged in _batch. The handlers
 * share _client, _hub, _batch, _preview, _target, _profiles and SelectedProfile, and most server
 * work is wrapped in BusyAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Storage;
using Windows.UI;
using WinRT;
using WinRT.Interop;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.AdministratorManagement;
using Galtaro.Data.Dto.Import;
using Galtaro.Shell.Controls.Busy;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Templates.Helpers;

namespace Galtaro.Shell.Presentation.Import;

public sealed partial class ImportControl : UserControl, IClosableControl
{
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The handler detaches itself, so a second Loaded event does not subscribe to progress
        // twice or reload.
        Loaded -= OnLoaded;

        if (_hub is not null)
        {
            // Without a hub there is no live progress, but loading still goes ahead.
            _hub.ImportProgress += OnImportProgress;
        }

        await BusyAsync(LoadAsync);
    }

    // ---- Step 1: the file ------------------------------------------

    private async void OnChooseFile(object sender, RoutedEventArgs e)
    {
        // Nothing is read until the user has picked a file.
        var picker = new Windows.Storage.Pickers.FileOpenPicker();
        // FileOpenPicker requires at least one entry in FileTypeFilter, and only these extensions
        // can be chosen.
        foreach (var type in new[] { ".csv", ".xlsx", ".xls", ".txt", ".tsv" })
        {
            picker.FileTypeFilter.Add(type);
        }

        // A WinUI 3 desktop picker must be tied to a window handle before it is shown. If no
        // window is found for this control, the picker is shown unassociated.
        if (XamlRoot is not null)
        {
            var window = BladeWindows.For(this);
            if (window is not null)
            {
                InitializeWithWindow.Initialize(picker, WindowNative.GetWindowHandle(window));
            }
        }

        var file = await picker.PickSingleFileAsync();
        // A cancelled picker returns null, and nothing is staged.
        if (file is null)
        {
            return;
        }

        var name = file.Name;
        // The file's content is read first, then staged together with the file's name.
        await StageAsync(name, await ReadAsync(file));
    }

    // ---- Step 2: the mapping ---------------------------------------

    /// <summary>
    /// Asks for a profile's name and optional description. Returns
    /// <c>null</c> when the dialog is left without saving.
    /// </summary>
    private async Task<(string Name, string? Description)?> PromptForProfileAsync(string title, string? name, string? description)
    {
        // The name and description parameters prefill the boxes, so the same prompt serves both a
        // new profile and an edit.
        var nameBox = new TextBox
        {
            Header = "Name",
            Text = name ?? string.Empty,
            PlaceholderText = "e.g. Hill's menu",
            MaxLength = 100,
        };
        var descriptionBox = new TextBox
        {
            Header = "Description (optional)",
            Text = description ?? string.Empty,
            MaxLength = 500,
        };

        var panel = new StackPanel { Spacing = 12, MinWidth = 360 };
        panel.Children.Add(nameBox);
        panel.Children.Add(descriptionBox);

        var dialog = Dialog(title, panel, "Save");
        // Save stays disabled until the name holds a non-whitespace character, and this is
        // re-checked on every keystroke.
        dialog.IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(nameBox.Text);
        nameBox.TextChanged += (_, _) => dialog.IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(nameBox.Text);

        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return null;
        }

        // Both values are trimmed, and a blank description becomes null: a name of "  Menu " gives
        // "Menu", and a description of "   " gives null.
        return (nameBox.Text.Trim(), string.IsNullOrWhiteSpace(descriptionBox.Text) ? null : descriptionBox.Text.Trim());
    }

    private async void OnDeleteProfile(object sender, RoutedEventArgs e)
    {
        // Deleting needs both a selected profile and an API client. Otherwise the click does
        // nothing.
        if (SelectedProfile is not { } profile || _client is null)
        {
            return;
        }

        // Any answer other than Delete, including closing the dialog, cancels.
        if (await Dialog($"Delete \"{profile.Name}\"?", "Past imports keep the settings they ran with.", "Delete").ShowAsync()
            != ContentDialogResult.Primary)
        {
            return;
        }

        await BusyAsync(async () =>
        {
            // The profile list is reloaded from the hub only after the delete call returns. The
            // selection is cleared last.
            await _client.ImportProfileDeleteAsync(profile.Id);
            if (_hub is not null)
            {
                _profiles = await _hub.ProfileListAsync();
            }
            SelectedProfile = null;
        });
    }

    // ---- Step 3: the preview ---------------------------------------

    /// <summary>
    /// Asks for a go-ahead, with the preview's counts, before the import runs.
    /// </summary>
    private async void OnRun(object sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
    {
        if (_batch is null || _client is null)
        {
            return;
        }

        // With no preview, the counts are empty and each figure shows 0. A populated preview such
        // as Insert 1200 and Update 5 shows "1,200 new, 5 updated, 0 skipped", using the culture's
        // digit grouping.
        var counts = _preview?.Counts ?? new();

        var dialog = new ContentDialog
        {
            Title = $"Import into {_target?.Label}?",
            Content = $"{counts.GetValueOrDefault(ImportRowActionEnum.Insert):N0} new, "
                + $"{counts.GetValueOrDefault(ImportRowActionEnum.Update):N0} updated, "
                + $"{counts.GetValueOrDefault(ImportRowActionEnum.Skip):N0} skipped. Rows with errors are not imported.",
            PrimaryButtonText = "Run import",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot,
        };
        // The app-wide dialog style is applied only when that resource exists and is a Style.
        if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var style) && style is Style styleEntry)
        {
            dialog.Style = styleEntry;
        }

        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }

        await BusyAsync(async () =>
        {
            // _runFor records which batch the stored run belongs to. RenderPhase then redraws the
            // view from this state.
            _run = await _hub!.RunAsync(_batch);
            _runFor = _batch;
            RenderPhase();
        });
    }

    /// <summary>
    /// A table of the values a file uses for one column and the list entries
    /// they stand for. It starts from the mapping's saved table, and the
    /// mapping only takes the edits when the dialog is confirmed.
    /// </summary>
    private async Task EditValueMapAsync(ImportTargetFieldDto field, ImportFieldMappingDto mapping)
    {
        var rows = new StackPanel { Spacing = 6 };
        // Each pair is copied, so edits in the dialog never touch the mapping's own list unless OK
        // is pressed.
        var pairs = mapping.ValueMap.Select(v => new ImportValueMapDto { From = v.From, ToId = v.ToId }).ToList();

        // Render rebuilds every row from pairs. It runs once at the start and again after each add
        // or remove.
        void Render()
        {
            rows.Children.Clear();

            foreach (var pair in pairs)
            {
                var grid = new Grid
                {
                    ColumnSpacing = 8,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = GridLength.Auto },
                    },
                };

                var from = new TextBox { Text = pair.From, IsReadOnly = true };
                Grid.SetColumn(from, 0);
                grid.Children.Add(from);

                var arrow = new FontIcon { Glyph = "", VerticalAlignment = VerticalAlignment.Center };
                Grid.SetColumn(arrow, 1);
                grid.Children.Add(arrow);

                var to = new ComboBox
                {
                    ItemsSource = field.LookupOptions,
                    DisplayMemberPath = nameof(Data.Dto.AdministratorManagement.ListOptionDto.Name),
                    SelectedValuePath = nameof(Data.Dto.AdministratorManagement.ListOptionDto.Id),
                    SelectedValue = pair.ToId,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                };
                // The chosen entry's Id is written into the copied pair. A cleared or non-string
                // selection becomes null.
                to.SelectionChanged += (_, _) => pair.ToId = to.SelectedValue as string;
                Grid.SetColumn(to, 2);
                grid.Children.Add(to);

                var remove = new Button
                {
                    Content = new FontIcon { Glyph = "" },
                };
                // The pair is removed by reference and the rows are redrawn.
                remove.Click += (_, _) => { pairs.Remove(pair); Render(); };
                Grid.SetColumn(remove, 3);
                grid.Children.Add(remove);

                rows.Children.Add(grid);
            }
        }

        Render();

        var from2 = new TextBox { PlaceholderText = "As the file has it", MinWidth = 180 };
        // This box has no SelectedValuePath, so OnAdd reads the Id from SelectedItem instead.
        var to2 = new ComboBox
        {
            ItemsSource = field.LookupOptions,
            DisplayMemberPath = nameof(Data.Dto.AdministratorManagement.ListOptionDto.Name),
            PlaceholderText = "List entry",
            MinWidth = 200,
        };
        var add = new Button { Content = "Add" };
        add.Click += OnAdd;

        void OnAdd(object sender, RoutedEventArgs e)
        {
            // A blank file value is ignored. An entry is optional, so ToId may be null, and
            // duplicate file values are added as entered.
            if (string.IsNullOrWhiteSpace(from2.Text))
                return;
            pairs.Add(new ImportValueMapDto { From = from2.Text.Trim(), ToId = (to2.SelectedItem as Data.Dto.AdministratorManagement.ListOptionDto)?.Id });
            from2.Text = string.Empty;
            // The inputs are reset so the next pair can be typed straight away.
            to2.SelectedValue = null;
            Render();
        }

        var addRow = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        addRow.Children.Add(from2);
        addRow.Children.Add(to2);
        addRow.Children.Add(add);

        var panel = new StackPanel { Spacing = 12, MinWidth = 520 };
        // The field label is lowercased to fit inside the sentence.
        panel.Children.Add(new TextBlock
        {
            Text = $"File values that mean a {field.Label.ToLowerInvariant()} in your list, spelled differently. Case and spaces are already ignored.",
            TextWrapping = TextWrapping.Wrap,
        });
        panel.Children.Add(rows);
        panel.Children.Add(addRow);

        var dialog = new ContentDialog
        {
            Title = field.Label + ": value table",
            Content = panel,
            PrimaryButtonText = "OK",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot,
        };
        if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var style) && style is Style styleEntry)
        {
            dialog.Style = styleEntry;
        }

        var result = await dialog.ShowAsync();
        // Only OK replaces the mapping's table with the edited list. Cancel discards every add,
        // remove and change.
        if (result == ContentDialogResult.Primary)
            mapping.ValueMap = pairs;
    }
}
