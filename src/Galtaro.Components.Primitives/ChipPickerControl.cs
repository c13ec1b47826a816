/*
 * A control that shows a set of chips and lets the user change which ones are selected. The change
 * comes either from a built-in dialog that edits a copy of the chips, or from a caller-supplied
 * picker whose result is merged into the current chips. Setting Items recomputes SelectedItems
 * from each chip's IsSelected flag. SelectedItems decides whether the title shows, unless
 * ShowTitle was set locally, and the title's visibility in turn narrows the width cap applied to
 * chips. On either path, the optional SaveAsync callback runs while IsBusy is true, and Items is
 * then replaced only when it is not data-bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace Galtaro.Components.Primitives;

public sealed partial class ChipPickerControl : UserControl
{
	public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
		nameof(IsBusy),
		typeof(bool),
		typeof(ChipPickerControl),
		new PropertyMetadata(false));

	public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
		nameof(Title),
		typeof(string),
		typeof(ChipPickerControl),
		new PropertyMetadata(string.Empty));

	public static readonly DependencyProperty ShowTitleProperty = DependencyProperty.Register(
		nameof(ShowTitle),
		typeof(bool),
		typeof(ChipPickerControl),
		new PropertyMetadata(true, OnShowTitleChanged));

	public static readonly DependencyProperty AllowExcludeProperty = DependencyProperty.Register(
		nameof(AllowExclude),
		typeof(bool),
		typeof(ChipPickerControl),
		new PropertyMetadata(false));

	public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(
		nameof(Items),
		typeof(IReadOnlyList<ChipItem>),
		typeof(ChipPickerControl),
		new PropertyMetadata(null, OnItemsChanged));

	public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
		nameof(SelectedItems),
		typeof(IReadOnlyList<ChipItem>),
		typeof(ChipPickerControl),
		new PropertyMetadata(null));

	/// <summary>
	/// Upper bound for chip width; ChipMaxWidth is derived from it and may be smaller once the
	/// layout's offered width is known.
	/// </summary>
	public static readonly DependencyProperty CalculatedMaxChipWidthProperty = DependencyProperty.Register(
		nameof(CalculatedMaxChipWidth),
		typeof(double),
		typeof(ChipPickerControl),
		new PropertyMetadata(200.0, OnCalculatedMaxChipWidthChanged));

	public static readonly DependencyProperty SaveAsyncProperty = DependencyProperty.Register(
		nameof(SaveAsync),
		typeof(Func<IReadOnlyList<ChipItem>, ValueTask>),
		typeof(ChipPickerControl),
		new PropertyMetadata(null));

	public static readonly DependencyProperty CustomPickAsyncProperty = DependencyProperty.Register(
		nameof(CustomPickAsync),
		typeof(Func<IReadOnlyList<ChipItem>, Task<IReadOnlyList<ChipItem>?>>),
		typeof(ChipPickerControl),
		new PropertyMetadata(null));

	public static readonly DependencyProperty ChipMaxWidthProperty = DependencyProperty.Register(
		nameof(ChipMaxWidth),
		typeof(double),
		typeof(ChipPickerControl),
		new PropertyMetadata(0.0));

	public ChipPickerControl()
	{
		InitializeComponent();
		// Seeds the derived width before any layout pass; at this point _offeredWidth is still
		// infinite, so no space-based narrowing could apply yet.
		ChipMaxWidth = CalculatedMaxChipWidth;
		SizeChanged += (_, _) => UpdateChipMaxWidth();
		// Property callbacks only fire on change, so Loaded applies the title rule once for the
		// initial values.
		Loaded += (_, _) => UpdateTitleVisibility();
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

	public bool AllowExclude
	{
		get => (bool)GetValue(AllowExcludeProperty);
		set => SetValue(AllowExcludeProperty, value);
	}

	public IReadOnlyList<ChipItem>? Items
	{
		get => (IReadOnlyList<ChipItem>?)GetValue(ItemsProperty);
		set => SetValue(ItemsProperty, value);
	}

	public IReadOnlyList<ChipItem>? SelectedItems
	{
		get => (IReadOnlyList<ChipItem>?)GetValue(SelectedItemsProperty);
		private set => SetValue(SelectedItemsProperty, value);
	}

	/// <summary>
	/// Holds the copies handed to the dialog through DataContext; these are what get saved when the
	/// dialog closes with Primary.
	/// </summary>
	internal IReadOnlyList<ChipItem>? WorkingItems { get; set; }

	public double CalculatedMaxChipWidth
	{
		get => (double)GetValue(CalculatedMaxChipWidthProperty);
		set => SetValue(CalculatedMaxChipWidthProperty, value);
	}

	public Func<IReadOnlyList<ChipItem>, ValueTask>? SaveAsync
	{
		get => (Func<IReadOnlyList<ChipItem>, ValueTask>?)GetValue(SaveAsyncProperty);
		set => SetValue(SaveAsyncProperty, value);
	}

	public Func<IReadOnlyList<ChipItem>, Task<IReadOnlyList<ChipItem>?>>? CustomPickAsync
	{
		get => (Func<IReadOnlyList<ChipItem>, Task<IReadOnlyList<ChipItem>?>>?)GetValue(CustomPickAsyncProperty);
		set => SetValue(CustomPickAsyncProperty, value);
	}

	public double ChipMaxWidth
	{
		get => (double)GetValue(ChipMaxWidthProperty);
		private set => SetValue(ChipMaxWidthProperty, value);
	}

	private static void OnShowTitleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is ChipPickerControl c)
		{
			c.UpdateTitleVisibility();
		}
	}

	private static void OnCalculatedMaxChipWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is ChipPickerControl c)
		{
			c.UpdateChipMaxWidth();
		}
	}

	private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is ChipPickerControl c)
		{
			c.UpdateSelectedItems();
		}
	}

	private void UpdateSelectedItems()
	{
		// A null Items yields a null SelectedItems, which counts as nothing selected.
		var selected = Items?.Where(i => i.IsSelected).ToList();
		SelectedItems = selected;
		UpdateTitleVisibility();
	}

	private void UpdateTitleVisibility()
	{
		if (TitleText is null)
		{
			return;
		}

		// A locally set ShowTitle, including a binding, wins; otherwise the title shows only when
		// nothing is selected, so two selected chips collapse it.
		var visible = ReadLocalValue(ShowTitleProperty) != DependencyProperty.UnsetValue
			? ShowTitle
			: SelectedItems is null || SelectedItems.Count == 0;
		TitleText.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
		// The title's visibility changes how much width is left for chips, so the cap is
		// recomputed.
		UpdateChipMaxWidth();
	}

	// The width offered by the layout, so chips can be capped to what is left
	// after the padding, the dropdown button chrome and a visible title.
	private double _offeredWidth = double.PositiveInfinity;

	protected override Size MeasureOverride(Size availableSize)
	{
		// Infinity minus infinity is NaN and NaN > 0.5 is false, so the second test is what
		// catches a switch between finite and infinite widths.
		if (Math.Abs(availableSize.Width - _offeredWidth) > 0.5
			|| double.IsInfinity(availableSize.Width) != double.IsInfinity(_offeredWidth))
		{
			_offeredWidth = availableSize.Width;
			UpdateChipMaxWidth();
		}

		return base.MeasureOverride(availableSize);
	}

	private void UpdateChipMaxWidth()
	{
		var width = Math.Max(0, CalculatedMaxChipWidth);
		var button = DropdownButton;
		if (button is not null && double.IsFinite(_offeredWidth))
		{
			// Example: offered 300, control padding 8+8, button margin 0, button padding 12+12,
			// border 1+1 leaves 258; a visible title 60 wide then takes 64, leaving 194, so a
			// CalculatedMaxChipWidth of 200 becomes 194.
			var available = _offeredWidth
				- Padding.Left - Padding.Right
				- button.Margin.Left - button.Margin.Right
				- button.Padding.Left - button.Padding.Right
				- button.BorderThickness.Left - button.BorderThickness.Right;
			var title = TitleText;
			if (title is not null && title.Visibility == Visibility.Visible)
			{
				available -= title.ActualWidth + 4;
			}

			// When 24 or less remains, the space limit is ignored and chips keep
			// CalculatedMaxChipWidth instead of shrinking to almost nothing.
			if (available > 24)
			{
				width = Math.Min(width, available);
			}
		}

		// The half-pixel tolerance avoids re-setting the property for rounding noise, which would
		// otherwise trigger repeated re-layout.
		if (Math.Abs(ChipMaxWidth - width) > 0.5)
		{
			ChipMaxWidth = width;
		}
	}

	private async void Open_Click(object sender, RoutedEventArgs e)
	{
		// A custom picker replaces the built-in dialog entirely.
		if (CustomPickAsync is not null)
		{
			await OpenCustomPickerAsync(CustomPickAsync);
			return;
		}

		if (Items is null)
		{
			return;
		}

		// Record copies let the dialog change selection without touching Items, so Cancel leaves
		// the chips as they were.
		WorkingItems = Items.Select(i => i with { }).ToList();

		var dialog = new ChipPickerDialog
		{
			XamlRoot = XamlRoot,
			Title = string.IsNullOrWhiteSpace(Title)
				? "Select items"
				: "Select " + Title.TrimEnd('…', '.', ' '),
			PrimaryButtonText = "Save",
			CloseButtonText = "Cancel",
			DefaultButton = ContentDialogButton.Primary,
			DataContext = this,
		};

		IsBusy = false;
		var result = await dialog.ShowAsync();
		if (result != ContentDialogResult.Primary || WorkingItems is null)
		{
			return;
		}

		IsBusy = true;
		try
		{
			if (SaveAsync is not null)
			{
				await SaveAsync(WorkingItems);
			}

			// Assigning a local value would replace a binding on Items, so a bound Items is left
			// as it is.
			if (ReadLocalValue(ItemsProperty) is not Microsoft.UI.Xaml.Data.BindingExpression)
			{
				Items = WorkingItems;
			}
		}
		catch (Exception ex)
		{
			// Exceptions from SaveAsync on this path are shown to the user rather than propagated
			// from the async void handler.
			var errorDialog = new ContentDialog
			{
				XamlRoot = XamlRoot,
				Title = "Save failed",
				Content = ex.Message,
				CloseButtonText = "OK",
			};
			await errorDialog.ShowAsync();
		}
		finally
		{
			IsBusy = false;
		}
	}

	private async Task OpenCustomPickerAsync(Func<IReadOnlyList<ChipItem>, Task<IReadOnlyList<ChipItem>?>> pick)
	{
		var current = Items ?? Array.Empty<ChipItem>();
		var picked = await pick(current);
		// A null pick means the picker was dismissed, and nothing changes.
		if (picked is null)
		{
			return;
		}

		var merged = MergePicked(current, picked);
		IsBusy = true;
		try
		{
			if (SaveAsync is not null)
			{
				await SaveAsync(merged);
			}

			if (ReadLocalValue(ItemsProperty) is not Microsoft.UI.Xaml.Data.BindingExpression)
			{
				Items = merged;
			}
		}
		finally
		{
			IsBusy = false;
		}
	}

	// Current chips keep their order: a chip present in the pick is replaced by
	// the picked one, a chip missing from the pick stays but is deselected, and a
	// selected chip that cannot be removed always stays selected. Picked chips not
	// yet in the current set are appended after them.
	internal static IReadOnlyList<ChipItem> MergePicked(IReadOnlyList<ChipItem> current, IReadOnlyList<ChipItem> picked)
	{
		var pickedById = new Dictionary<int, ChipItem>();
		foreach (var item in picked)
		{
			// TryAdd keeps the first picked chip for a repeated ChipId.
			pickedById.TryAdd(item.ChipId, item);
		}

		var merged = new List<ChipItem>(current.Count + picked.Count);
		var seen = new HashSet<int>();
		foreach (var old in current)
		{
			// Repeated ids in the current list keep only their first occurrence.
			if (!seen.Add(old.ChipId))
			{
				continue;
			}

			// Example: a current chip with IsSelected true and CanRemove false that the pick
			// deselects or omits still comes out selected.
			var required = old.IsSelected && !old.CanRemove;
			if (pickedById.TryGetValue(old.ChipId, out var item))
			{
				var sel = item.IsSelected || required;
				// IsExcluded is kept only on selected chips; a chip that ends up unselected always
				// has it cleared.
				merged.Add(item with { IsSelected = sel, IsExcluded = sel ? item.IsExcluded : false });
			}
			else
			{
				merged.Add(old with { IsSelected = required, IsExcluded = required ? old.IsExcluded : false });
			}
		}

		foreach (var item in picked)
		{
			// The shared seen set skips ids already placed from the current list, as well as later
			// repeats within the pick.
			if (seen.Add(item.ChipId))
			{
				merged.Add(item with { });
			}
		}

		return merged;
	}
}
