/*
 * Shows the lookup items supplied by a descriptor in a table and lets the user add, edit and
 * delete them through dialogs. The constructor builds one text column per descriptor column, and
 * size changes then hide trailing columns that do not fit. Loading, saving and deleting all go
 * through the descriptor, show a busy ring while running, and reload the whole list afterwards
 * instead of patching the grid. Failures are caught and shown in a message dialog. Editing starts
 * when the current cell changes and edits a copy from the descriptor's Clone.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using WinUI.TableView;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

public sealed partial class LookupEditorControl : UserControl
{
    private readonly LookupDescriptor _descriptor;
    /// <summary>
    /// A single converter instance is shared by every control for Bool columns.
    /// </summary>
    private static readonly BoolToCheckGlyphConverter BoolGlyph = new();
    private List<object> _items = new();
    private readonly List<TableViewColumn> _allColumns = new();
    /// <summary>
    /// Holds each column's MinWidth in the same order as _allColumns and is used as that column's
    /// layout width.
    /// </summary>
    private readonly List<double> _columnWidths = new();
    /// <summary>
    /// -1 means no layout has been applied yet, so the first size change always fills the table's
    /// columns.
    /// </summary>
    private int _visibleColumnCount = -1;
    private const double ColumnPadding = 24;
    private const double ScrollbarReserve = 16;

    public LookupEditorControl(LookupDescriptor descriptor)
    {
        _descriptor = descriptor;
        InitializeComponent();

        TitleText.Text = descriptor.Title;

        foreach (var col in descriptor.Columns)
        {
            var binding = new Microsoft.UI.Xaml.Data.Binding { Path = new PropertyPath(col.BindingPath) };

            if (col.Kind == LookupColumnKind.Bool)
            {
                binding.Converter = BoolGlyph;
            }

            _allColumns.Add(new TableViewTextColumn
            {
                Header = col.Header,
                Binding = binding,
                MinWidth = col.MinWidth
            });
            _columnWidths.Add(col.MinWidth);
        }

        ItemsTable.SizeChanged += OnTableSizeChanged;
        Loaded += OnLoaded;
    }

    private void OnTableSizeChanged(object sender, SizeChangedEventArgs e)
    {
        ApplyResponsiveColumns(e.NewSize.Width);
    }

    /// <summary>
    /// Shows the longest run of leading columns whose widths plus padding fit in the width minus
    /// the scrollbar reserve. The first column is always shown, even if it alone does not fit.
    /// Example: width 300 gives 284 available; widths 100, 100, 100 give running totals 124, 248,
    /// 372, so the count is 2.
    /// </summary>
    private void ApplyResponsiveColumns(double width)
    {
        if (_allColumns.Count == 0 || width <= 0)
            return;

        double available = width - ScrollbarReserve;
        int count = 1;
        double cumulative = _columnWidths[0] + ColumnPadding;

        // Stops at the first column that overflows, so a narrower column further right is not
        // shown either.
        for (int i = 1; i < _allColumns.Count; i++)
        {
            cumulative += _columnWidths[i] + ColumnPadding;
            if (cumulative > available)
                break;
            count = i + 1;
        }

        // Skips the rebuild when the count is unchanged, so most resizes do not clear and re-add
        // columns.
        if (count == _visibleColumnCount)
            return;

        _visibleColumnCount = count;
        ItemsTable.Columns.Clear();
        for (int i = 0; i < count; i++)
            ItemsTable.Columns.Add(_allColumns[i]);
    }

    /// <summary>
    /// Exceptions from LoadAsync are caught inside it, so none reach this async void handler.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        await LoadAsync();
    }

    private async Task LoadAsync()
    {
        SetBusy(true);
        try
        {
            _items = await _descriptor.LoadAsync();
            ItemsTable.ItemsSource = _items;
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Load failed", ex.Message);
        }
        finally
        {
            SetBusy(false);
        }
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        var item = _descriptor.CreateNew();
        var dialog = new LookupEditorDialog($"Add {_descriptor.ItemNoun}", _descriptor.Fields, item)
        {
            XamlRoot = XamlRoot
        };
        dialog.IsNewItem = true;

        // Only the primary button saves. ApplyTo's result is what goes to UpsertAsync.
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
        {
            await SaveAsync(dialog.ApplyTo());
        }
    }

    private async void CurrentCellChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue is not TableViewCellSlot slot)
            return;

        if (sender is not TableView table)
            return;

        // Ignores slots outside the current rows, such as a negative row.
        if (slot.Row < 0 || slot.Row >= table.Items.Count)
            return;

        var item = table.Items[slot.Row];
        var clone = _descriptor.Clone(item);

        var dialog = new LookupEditorDialog($"Edit {_descriptor.ItemNoun}", _descriptor.Fields, clone)
        {
            XamlRoot = XamlRoot,
            SecondaryButtonText = "Delete"
        };

        var result = await dialog.ShowAsync();

        if (result == ContentDialogResult.Primary)
        {
            await SaveAsync(dialog.ApplyTo());
        }
        else if (result == ContentDialogResult.Secondary)
        {
            // Deletion uses the id of the original row item, not the edited clone.
            await ConfirmAndDeleteAsync(_descriptor.GetId(item));
        }

        // Clears the selection after every outcome, including a cancelled dialog.
        table.DeselectAll();
    }

    private async Task SaveAsync(object item)
    {
        SetBusy(true);
        try
        {
            await _descriptor.UpsertAsync(item);
            await ReloadIntoGridAsync();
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

    private async Task ConfirmAndDeleteAsync(int id)
    {
        // Cancel is the default button, so deletion needs an explicit choice.
        var dialog = new ContentDialog
        {
            Title = "Confirm Deletion",
            Content = $"Are you sure you want to delete this {_descriptor.ItemNoun.ToLowerInvariant()}?",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            return;

        SetBusy(true);
        try
        {
            await _descriptor.DeleteAsync(id);
            await ReloadIntoGridAsync();
        }
        catch
        {
            await ShowMessageAsync("Cannot delete", $"This {_descriptor.ItemNoun.ToLowerInvariant()} is in use and cannot be deleted.");
        }
        finally
        {
            SetBusy(false);
        }
    }

    private async Task ReloadIntoGridAsync()
    {
        _items = await _descriptor.LoadAsync();
        ItemsTable.ItemsSource = _items;
    }

    private async Task ShowMessageAsync(string title, string message)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            CloseButtonText = "OK",
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        await dialog.ShowAsync();
    }

    /// <summary>
    /// The table is collapsed while busy, so the ring takes its place.
    /// </summary>
    private void SetBusy(bool busy)
    {
        BusyRing.IsActive = busy;
        BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        ItemsTable.Visibility = busy ? Visibility.Collapsed : Visibility.Visible;
    }
}
