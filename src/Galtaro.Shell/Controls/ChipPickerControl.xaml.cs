/*
 * A WinUI control that shows a list of chips, tracks which are selected, and lets the user edit a
 * copy of that list in a dialog. Assigning Items triggers the change callback, which recomputes
 * SelectedItems and ShowTitle. Open_Click copies Items into WorkingItems and shows
 * ChipPickerDialog with this control as its data context, so the dialog edits only the copies. On
 * Save, the copies go to the SaveAsync callback while IsBusy is raised. The control never writes
 * the edited copies back to Items.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Models.Shared;

namespace Galtaro.Shell.Controls;

public sealed partial class ChipPickerControl : UserControl
{
    public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(nameof(IsBusy), typeof(bool), typeof(ChipPickerControl), new PropertyMetadata(default(bool)));
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(ChipPickerControl), new PropertyMetadata(string.Empty));
    public static readonly DependencyProperty ShowTitleProperty = DependencyProperty.Register(nameof(ShowTitle), typeof(bool), typeof(ChipPickerControl), new PropertyMetadata(true));
    /// <summary>
    /// Items is the only property with a change callback. It fires when a new list is assigned, not
    /// when a chip inside the current list changes its IsSelected value.
    /// </summary>
    public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(nameof(Items), typeof(IReadOnlyList<ChipVM>), typeof(ChipPickerControl), new PropertyMetadata(null, OnItemsChanged));
    public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(nameof(SelectedItems), typeof(IReadOnlyList<ChipVM>), typeof(ChipPickerControl), new(null));
    public static readonly DependencyProperty WorkingItemsProperty = DependencyProperty.Register(nameof(WorkingItems), typeof(IReadOnlyList<ChipVM>), typeof(ChipPickerControl), new(null));
    public static readonly DependencyProperty CalculatedMaxChipWidthProperty = DependencyProperty.Register(nameof(CalculatedMaxChipWidth), typeof(double), typeof(ChipPickerControl), new PropertyMetadata(200.0));
    /// <summary>
    /// The callback receives the edited working copies. If it is null, Save just closes the dialog
    /// and nothing is persisted.
    /// </summary>
    public static readonly DependencyProperty SaveAsyncProperty = DependencyProperty.Register(nameof(SaveAsync), typeof(Func<IReadOnlyList<ChipVM>, ValueTask>), typeof(ChipPickerControl), new PropertyMetadata(null));
    public static readonly DependencyProperty ChipMaxWidthProperty = DependencyProperty.Register(nameof(ChipMaxWidth), typeof(double), typeof(ChipPickerControl), new PropertyMetadata(0.0));

    public ChipPickerControl()
    {
        this.InitializeComponent();
    }

    public bool IsBusy
    {
        get => (bool)GetValue(IsBusyProperty);
        set => SetValue(IsBusyProperty, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public bool ShowTitle
    {
        get => (bool)GetValue(ShowTitleProperty);
        set => SetValue(ShowTitleProperty, value);
    }

    public IReadOnlyList<ChipVM> Items
    {
        get => (IReadOnlyList<ChipVM>)GetValue(ItemsProperty);
        set => SetValue(ItemsProperty, value);
    }

    public IReadOnlyList<ChipVM> SelectedItems
    {
        get => (IReadOnlyList<ChipVM>)GetValue(SelectedItemsProperty);
        // The setter is private because SelectedItems is always derived from Items in
        // UpdateSelectedItems.
        private set => SetValue(SelectedItemsProperty, value);
    }

    public IReadOnlyList<ChipVM> WorkingItems
    {
        get => (IReadOnlyList<ChipVM>)GetValue(WorkingItemsProperty);
        set => SetValue(WorkingItemsProperty, value);
    }

    public double CalculatedMaxChipWidth
    {
        get => (double)GetValue(CalculatedMaxChipWidthProperty);
        set => SetValue(CalculatedMaxChipWidthProperty, value);
    }

    public Func<IReadOnlyList<ChipVM>, ValueTask>? SaveAsync
    {
        get => (Func<IReadOnlyList<ChipVM>, ValueTask>?)GetValue(SaveAsyncProperty);
        set => SetValue(SaveAsyncProperty, value);
    }

    public double ChipMaxWidth
    {
        get { return (double)GetValue(ChipMaxWidthProperty); }
        private set { SetValue(ChipMaxWidthProperty, value); }
    }

    private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is ChipPickerControl control)
        {
            control.UpdateSelectedItems();
        }
    }

    /// <summary>
    /// Null Items yields null SelectedItems and ShowTitle true. For example, three items with one
    /// selected give a one-element SelectedItems and ShowTitle false.
    /// </summary>
    private void UpdateSelectedItems()
    {
        var items = Items?
            .Where(i => i.IsSelected)
            .ToList();

        SelectedItems = items;
        // The title is shown only as a placeholder when no chip is selected.
        ShowTitle = items is null || items.Count == 0;
    }

    private async void Open_Click(object sender, RoutedEventArgs e)
    {
        if (Items is null)
        {
            return;
        }

        // The empty with expression copies each record, so toggling chips in the dialog changes
        // only the copies. Cancelling therefore leaves Items and SelectedItems unchanged.
        WorkingItems = Items.Select(i => i with { }).ToList();

        ChipPickerDialog dialog = new ChipPickerDialog();
        dialog.XamlRoot = this.XamlRoot;
        dialog.Title = "Select items";
        dialog.PrimaryButtonText = "Save";
        dialog.CloseButtonText = "Cancel";
        dialog.DefaultButton = ContentDialogButton.Primary;
        // The dialog binds through this control, which lets it reach WorkingItems, IsBusy and the
        // other properties.
        dialog.DataContext = this;

        // Clears any busy state left over, so the dialog opens in an idle state.
        IsBusy = false;

        ContentDialogResult result = await dialog.ShowAsync();

        // Only the Save button proceeds. Cancel or dismissal discards the working copies.
        if (result == ContentDialogResult.Primary && WorkingItems is not null)
        {
            IsBusy = true;
            // The finally block clears the spinner even if the callback throws; the exception is
            // caught and shown to the user rather than escaping an async void handler.
            try
            {
                if (SaveAsync != null)
                {
                    // The busy state stays raised until the awaited save completes or throws.
                    await SaveAsync.Invoke(WorkingItems);
                }
            }
            catch (Exception ex)
            {
                ContentDialog errorDialog = new ContentDialog();
                errorDialog.XamlRoot = this.XamlRoot;
                errorDialog.Title = "Save failed";
                // Only the exception message is shown; the exception itself goes no further.
                errorDialog.Content = ex.Message;
                errorDialog.CloseButtonText = "OK";
                await errorDialog.ShowAsync();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
