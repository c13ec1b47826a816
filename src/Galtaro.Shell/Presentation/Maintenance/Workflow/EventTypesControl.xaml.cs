/*
 * A WinUI user control that lists event types from the tenant lookup-admin API in a table. It
 * adds, edits and deletes them through a generic lookup editor dialog, and recolors all of them at
 * once from a chosen palette. Categories and event types are fetched when the control loads. Each
 * successful save or delete reloads the event types, while palette apply and revert rebind
 * straight from the rows the server returns. _types mirrors the bound rows, so palette colors are
 * paired with types in that order. The first palette apply keeps the server's undo list for
 * Revert.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using WinUI.TableView;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Events;
using Galtaro.Shell.Presentation.Maintenance.Lookups;
using Galtaro.Shell.Services;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.Workflow;

/// <summary>
/// Event Types maintenance: a grid over event types with an add/edit dialog,
/// a color swatch column and color palettes. Categories come from the lookups.
/// </summary>
public sealed partial class EventTypesControl : UserControl
{
    /// <summary>
    /// Resolved on each access rather than stored in a field.
    /// </summary>
    private static IGaltaroClient Client => ServiceLocator.GetRequiredService<IGaltaroClient>();

    /// <summary>
    /// Filled only when ReloadAsync is called with true, which happens on Loaded. It supplies the
    /// default category for new items, the category picker's choices and the names SetCategory
    /// looks up.
    /// </summary>
    private List<NamedLookupDto> _categories = new();
    /// <summary>
    /// The list most recently bound to the table; ApplyPaletteAsync reads it to pair palette colors
    /// with event type ids.
    /// </summary>
    private List<EventTypeDto> _types = new();

    // Snapshot of each event type's colors taken before the first palette apply; the
    // Revert button writes these back.
    private List<EventColorAssignmentDto>? _undoSnapshot;

    public EventTypesControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e) => await ReloadAsync(true);

    /// <summary>
    /// Saves and deletes call this without reloading categories, since nothing here changes them.
    /// </summary>
    private async Task ReloadAsync(bool loadCategories = false)
    {
        SetBusy(true);
        try
        {
            if (loadCategories)
                _categories = await Client.GaltaroTenant.LookupAdmin.ListEventCategoriesAsync();
            var types = await Client.GaltaroTenant.LookupAdmin.ListEventTypesAsync();
            BindRows(types);
        }
        catch (Exception ex)
        {
            // On failure the table and _types keep their previous contents.
            await ShowMessageAsync("Load failed", ex.Message);
        }
        finally
        {
            SetBusy(false);
        }
    }

    private void BindRows(List<EventTypeDto> types)
    {
        _types = types;
        // Each row wraps its DTO, and CurrentCellChanged reads that DTO back through the row.
        ItemsTable.ItemsSource = types.Select(t => new EventTypeRowVm(t)).ToList();
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        // A new type starts at 30 minutes with light gray back and bar colors, and gets the first
        // loaded category, or none when no categories were loaded.
        var dto = new EventTypeDto { DefaultDurationMinutes = 30, BackColor = "D3D3D3", BarColor = "D3D3D3",
            Category = _categories.Count > 0 ? new EventCategoryDto { Id = _categories[0].Id, Name = _categories[0].Name } : null };
        var dialog = new LookupEditorDialog("Add Event Type", BuildFields(), dto) { XamlRoot = XamlRoot, IsNewItem = true };
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            await SaveAsync((EventTypeDto)dialog.ApplyTo());
    }

    private async void CurrentCellChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue is not TableViewCellSlot cell || sender is not TableView table) return;
        var visible = table.Columns.Where(c => c.Visibility == Visibility.Visible).ToList();
        // cell.Column counts only visible columns, hence the filtered list. A cell in the command
        // column, which holds the delete link, does not open the editor.
        if (cell.Column >= 0 && cell.Column < visible.Count && visible[cell.Column].Tag as string == "CommandColumn")
            return;
        if (cell.Row < 0 || cell.Row >= table.Items.Count) return;
        // The dialog edits a copy, so cancelling leaves the row's DTO as it was.
        var dto = Clone(((EventTypeRowVm)table.Items[cell.Row]).Dto);
        var dialog = new LookupEditorDialog("Edit Event Type", BuildFields(), dto) { XamlRoot = XamlRoot };
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            await SaveAsync((EventTypeDto)dialog.ApplyTo());
        table.DeselectAll();
    }

    private async void DeleteClicked(object sender, RoutedEventArgs e)
    {
        // The delete link's Tag carries the event type id; any other Tag is ignored.
        if ((sender as HyperlinkButton)?.Tag is not int id) return;
        var confirm = new ContentDialog { Title = "Confirm Deletion",
            Content = "Delete this event type? It will no longer be offered when scheduling.",
            PrimaryButtonText = "Delete", CloseButtonText = "Cancel", DefaultButton = ContentDialogButton.Close, XamlRoot = XamlRoot };
        ContentDialogStyleHelper.ApplyDefaultStyle(confirm);
        // Close is the default button, so pressing Enter cancels rather than deletes.
        if (await confirm.ShowAsync() != ContentDialogResult.Primary) return;
        SetBusy(true);
        // Any exception, from the delete call or from the reload after it, is reported as the type
        // being in use.
        try
        {
            await Client.GaltaroTenant.LookupAdmin.DeleteEventTypeAsync(id);
            await ReloadAsync();
        }
        catch { await ShowMessageAsync("Cannot delete", "This event type is in use and cannot be deleted."); }
        finally { SetBusy(false); }
    }

    private async Task SaveAsync(EventTypeDto dto)
    {
        SetBusy(true);
        try
        {
            // Add and edit both go through this one upsert call.
            await Client.GaltaroTenant.LookupAdmin.UpsertEventTypeAsync(dto);
            await ReloadAsync();
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Save failed", ex.Message);
        }
        finally
        {
            SetBusy(false);
        }
    }

    // ---- Color palettes -----------------------------------------------------

    private void BuildPaletteFlyout()
    {
        // One flat button per palette, stacked vertically inside a scroll viewer.
        var list = new StackPanel { Spacing = 4, Padding = new Thickness(4) };
        foreach (var palette in EventColorPalettes.All)
        {
            // Up to 10 small color swatches from the palette.
            var swatches = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
            // A palette longer than ten colors previews only its first ten.
            foreach (var hex in palette.Colors.Take(10))
            {
                swatches.Children.Add(new Border
                {
                    Width = 14, Height = 14, CornerRadius = new CornerRadius(2),
                    Background = BrushFromHex(hex),
                });
            }
            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10, VerticalAlignment = VerticalAlignment.Center };
            row.Children.Add(swatches);
            row.Children.Add(new TextBlock { Text = palette.Name, VerticalAlignment = VerticalAlignment.Center });

            // Each button's handler applies the palette it was built for.
            var captured = palette;
            var button = new Button
            {
                Content = row, HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                BorderThickness = new Thickness(0), Padding = new Thickness(8, 6, 8, 6),
            };
            button.Click += async (_, _) =>
            {
                // The flyout is hidden before applying, so the busy ring and any error dialog are
                // not behind it.
                PaletteFlyout.Hide();
                await ApplyPaletteAsync(captured);
            };
            list.Children.Add(button);
        }

        PaletteFlyout.Content = new ScrollViewer
        {
            Content = list,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            MaxHeight = 420,
        };
    }

    /// <summary>
    /// Applies one palette's colors across every event type in list order. When there
    /// are no more event types than colors, the colors are spread evenly across the
    /// palette; otherwise the palette repeats. Every event type gets the same color on
    /// both its back and bar.
    /// </summary>
    private async Task ApplyPaletteAsync(EventColorPalette palette)
    {
        var types = _types;
        var count = types.Count;
        var paletteCount = palette.Colors.Count;
        // With no event types or an empty palette, nothing is sent and the undo snapshot stays
        // unset.
        if (count == 0 || paletteCount == 0) return;

        var assignments = new List<EventColorAssignmentDto>(count);
        for (var i = 0; i < count; i++)
        {
            string hex;
            if (count <= paletteCount)
            {
                // Spreads the types from the first to the last palette color. Example: 3 types and
                // 5 colors give indexes round(0), round(4/2)=2 and round(8/2)=4. Math.Round rounds
                // halves to even, so 3 types and 4 colors give 0, round(1.5)=2 and 3. For a single
                // type, Max(1, 0) avoids dividing by zero and picks index 0.
                var paletteIndex = (int)Math.Round(i * (paletteCount - 1) / (double)Math.Max(1, count - 1));
                hex = palette.Colors[paletteIndex];
            }
            else
            {
                // More types than colors: the palette cycles, so 7 types with 3 colors get
                // 0,1,2,0,1,2,0.
                hex = palette.Colors[i % paletteCount];
            }
            // The same converted value is used for both the back and bar colors.
            var argb = EventTypeColorHex.ToArgb(hex);
            assignments.Add(new EventColorAssignmentDto
            {
                EventTypeId = types[i].Id,
                BackColor = argb,
                BarColor = argb,
            });
        }

        SetBusy(true);
        try
        {
            var result = await Client.GaltaroTenant.LookupAdmin.ApplyEventTypeColorsAsync(assignments);
            // ??= keeps only the first undo list, so later applies do not overwrite it. Revert
            // therefore restores the colors from before the first apply made in this control
            // instance.
            _undoSnapshot ??= result.Undo;
            // Rebinds from the server's returned types instead of issuing a separate reload.
            BindRows(result.EventTypes);
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Apply failed", ex.Message);
        }
        finally
        {
            SetBusy(false);
        }
    }

    private async void Revert_Click(object sender, RoutedEventArgs e)
    {
        if (_undoSnapshot is null || _undoSnapshot.Count == 0)
        {
            await ShowMessageAsync("Nothing to revert", "Apply a color palette first — Revert restores the colors from before you applied it (until you close this editor).");
            return;
        }

        var confirm = new ContentDialog
        {
            Title = "Revert Colors",
            Content = "Restore event type colors to what they were before you applied a palette?",
            PrimaryButtonText = "Revert", CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close, XamlRoot = XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(confirm);
        if (await confirm.ShowAsync() != ContentDialogResult.Primary) return;

        SetBusy(true);
        try
        {
            // The snapshot is replayed through the same apply call. Its own undo result is ignored
            // and _undoSnapshot is kept, so Revert can be repeated.
            var result = await Client.GaltaroTenant.LookupAdmin.ApplyEventTypeColorsAsync(_undoSnapshot);
            BindRows(result.EventTypes);
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Revert failed", ex.Message);
        }
        finally
        {
            SetBusy(false);
        }
    }

    // ---- helpers ------------------------------------------------------------

    private List<LookupField> BuildFields() => new()
    {
        new LookupField { Label = "Name", Required = true, MaxLength = 50,
            GetValue = o => ((EventTypeDto)o).Name, SetValue = (o, v) => ((EventTypeDto)o).Name = v as string ?? string.Empty },
        new LookupField { Label = "Default Duration (minutes)", Kind = LookupFieldKind.Number,
            GetValue = o => ((EventTypeDto)o).DefaultDurationMinutes, SetValue = (o, v) => ((EventTypeDto)o).DefaultDurationMinutes = v is int i ? i : 0 },
        new LookupField { Label = "Sort Order", Kind = LookupFieldKind.Number,
            GetValue = o => ((EventTypeDto)o).SortOrder, SetValue = (o, v) => ((EventTypeDto)o).SortOrder = v is int i ? i : 0 },
        new LookupField { Label = "Category", Kind = LookupFieldKind.Picker,
            PickerItemsAsync = () => Task.FromResult(_categories.Select(c => new LookupPickerItem(c.Id, c.Name)).ToList()),
            GetValue = o => ((EventTypeDto)o).Category?.Id, SetValue = (o, v) => SetCategory((EventTypeDto)o, v as int?) },
        new LookupField { Label = "Background Color", Kind = LookupFieldKind.Color,
            GetValue = o => EventTypeColorHex.ToArgb(((EventTypeDto)o).BackColor), SetValue = (o, v) => ((EventTypeDto)o).BackColor = EventTypeColorHex.ToHex(v as int?) },
        new LookupField { Label = "Bar Color", Kind = LookupFieldKind.Color,
            GetValue = o => EventTypeColorHex.ToArgb(((EventTypeDto)o).BarColor), SetValue = (o, v) => ((EventTypeDto)o).BarColor = EventTypeColorHex.ToHex(v as int?) },
    };

    /// <summary>
    /// Set from the category picker. A null or non-positive id leaves the category unchanged. The
    /// name comes from the loaded categories, then the existing category's name, then empty.
    /// </summary>
    private void SetCategory(EventTypeDto dto, int? id)
    {
        if (id is not int cid || cid <= 0) return;
        var name = _categories.FirstOrDefault(c => c.Id == cid)?.Name ?? dto.Category?.Name ?? string.Empty;
        dto.Category = new EventCategoryDto { Id = cid, Name = name };
    }

    /// <summary>
    /// Category is copied into a new object too, so dialog edits cannot reach the row's category.
    /// </summary>
    private static EventTypeDto Clone(EventTypeDto s) => new()
    {
        Id = s.Id, Name = s.Name, SortOrder = s.SortOrder, DefaultDurationMinutes = s.DefaultDurationMinutes,
        BackColor = s.BackColor, BarColor = s.BarColor,
        Category = s.Category is null ? null : new EventCategoryDto { Id = s.Category.Id, Name = s.Category.Name },
    };

    /// <summary>Converts a hex swatch color to a WinUI brush, light gray when it cannot be parsed.</summary>
    private static SolidColorBrush BrushFromHex(string hex)
    {
        // The fallback is opaque light gray. unchecked is needed because 0xFFD3D3D3 is above
        // int.MaxValue.
        var argb = EventTypeColorHex.ToArgb(hex) ?? unchecked((int)0xFFD3D3D3);
        // The shifts unpack the channels from ARGB order; 0xFFD3D3D3 gives a=255 and r=g=b=211.
        var a = (byte)((argb >> 24) & 0xFF);
        var r = (byte)((argb >> 16) & 0xFF);
        var g = (byte)((argb >> 8) & 0xFF);
        var b = (byte)(argb & 0xFF);
        return new SolidColorBrush(Windows.UI.Color.FromArgb(a, r, g, b));
    }

    /// <summary>
    /// While busy, the table is collapsed and the progress ring shown; clearing busy reverses this.
    /// </summary>
    private void SetBusy(bool busy) { BusyRing.IsActive = busy; BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed; ItemsTable.Visibility = busy ? Visibility.Collapsed : Visibility.Visible; }

    private async Task ShowMessageAsync(string title, string message)
    {
        // A plain message dialog with only an OK button, used for every error and notice here.
        var dialog = new ContentDialog { Title = title, Content = message, CloseButtonText = "OK", XamlRoot = XamlRoot };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        await dialog.ShowAsync();
    }
}
