using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;

namespace Galtaro.Components.Primitives;

/// <summary>
/// A standard paging control that displays the page navigation controls: the
/// total item count, optional page-size selector, first/prev page buttons,
/// page numbers and next/last page buttons.
/// Parts:
///  - PART_Summary             (TextBlock, shows "start-end of total")
///  - PART_PageSizePanel       (StackPanel, contains the page-size ComboBox)
///  - PART_First               (Button, first page)
///  - PART_Prev                (Button, previous page)
///  - PART_NumberedPages       (StackPanel, containing the page buttons)
///  - PART_Next                (Button, next page)
///  - PART_Last                (Button, last page)
///  - PART_JumpPanel           (StackPanel, jump-to-page text box)
/// </summary>
public sealed partial class PagingControl : Microsoft.UI.Xaml.Controls.UserControl
{
	// Page-size item that represents "All" in the page-size selector.
	private sealed class PageSizeItem
	{
		/// <summary>
		/// When isAll is true, Value is carried alongside the flag but the display text ignores it,
		/// so "All" is shown whatever number was passed.
		/// </summary>
		public PageSizeItem(uint value, bool isAll)
		{
			Value = value;
			IsAll = isAll;
		}

		public uint Value
		{
			get;
		}

		public bool IsAll
		{
			get;
		}

		/// <summary>
		/// Sizes use the current culture, so 1000 may display as "1,000" or "1.000". The "All" text
		/// is fixed and is not localized.
		/// </summary>
		public override string ToString()
			=> IsAll ? "All" : Value.ToString(CultureInfo.CurrentCulture);
	}

	/// <summary>
	/// The fallback page sizes are used when PageSizeOptions is null. This array is shared by every
	/// instance, so it must never be handed out in a form that callers can modify.
	/// </summary>
	private static readonly IReadOnlyList<uint> DefaultPageSizeOptions = new uint[] { 10, 25, 50, 100 };

	#region DependencyProperty: TotalItemCount

	/// <summary>
	/// Defaults to 0, which the control must treat as an empty list. Every change re-runs the
	/// shared OnAnyChanged handler, so the summary and buttons are rebuilt whenever the count
	/// changes.
	/// </summary>
	public static readonly DependencyProperty TotalItemCountProperty =
		DependencyProperty.Register(
			nameof(TotalItemCount),
			typeof(uint),
			typeof(PagingControl),
			new PropertyMetadata(default(uint), OnAnyChanged));

	public uint TotalItemCount
	{
		get => (uint)GetValue(TotalItemCountProperty);
		set => SetValue(TotalItemCountProperty, value);
	}
	#endregion

	#region DependencyProperty: CurrentPage

	/// <summary>
	/// Pages are 1-based, so the default is 1 rather than 0. Because the type is uint, a negative
	/// page cannot be stored, but 0 and values past the last page can still be assigned.
	/// </summary>
	public static readonly DependencyProperty CurrentPageProperty =
		DependencyProperty.Register(
			nameof(CurrentPage),
			typeof(uint),
			typeof(PagingControl),
			new PropertyMetadata(1u, OnCurrentPageChanged));

	public uint CurrentPage
	{
		get => (uint)GetValue(CurrentPageProperty);
		set => SetValue(CurrentPageProperty, value);
	}
	#endregion

	#region DependencyProperty: PageSize

	/// <summary>
	/// This holds the active page size, which is separate from DefaultPageSize. It starts at 10 to
	/// match DefaultPageSize, so an unconfigured control shows the first option from
	/// DefaultPageSizeOptions.
	/// </summary>
	public static readonly DependencyProperty PageSizeProperty =
		DependencyProperty.Register(
			nameof(PageSize),
			typeof(uint),
			typeof(PagingControl),
			new PropertyMetadata(10u, OnPageSizeChanged));

	public uint PageSize
	{
		get => (uint)GetValue(PageSizeProperty);
		set => SetValue(PageSizeProperty, value);
	}
	#endregion

	#region DependencyProperty: PageSizeOptions

	/// <summary>
	/// The metadata default is null, not DefaultPageSizeOptions. Readers must therefore treat null
	/// as "use the built-in list", and the getter may return null.
	/// </summary>
	public static readonly DependencyProperty PageSizeOptionsProperty =
		DependencyProperty.Register(
			nameof(PageSizeOptions),
			typeof(IList<uint>),
			typeof(PagingControl),
			new PropertyMetadata(null!, OnPageSizeOptionsChanged));

	/// <summary>
	/// The list of selectable page sizes. If not set, defaults to 10, 25, 50, 100.
	/// </summary>
	public IList<uint> PageSizeOptions
	{
		get => (IList<uint>)GetValue(PageSizeOptionsProperty);
		set => SetValue(PageSizeOptionsProperty, value);
	}
	#endregion

	#region DependencyProperty: DefaultPageSize

	public static readonly DependencyProperty DefaultPageSizeProperty =
		DependencyProperty.Register(
			nameof(DefaultPageSize),
			typeof(uint),
			typeof(PagingControl),
			new PropertyMetadata(10u, OnDefaultPageSizeChanged));

	/// <summary>
	/// The default page size to use when none is selected.
	/// </summary>
	public uint DefaultPageSize
	{
		get => (uint)GetValue(DefaultPageSizeProperty);
		set => SetValue(DefaultPageSizeProperty, value);
	}
	#endregion

	#region DependencyProperty: ShowAllOption

	public static readonly DependencyProperty ShowAllOptionProperty =
		DependencyProperty.Register(
			nameof(ShowAllOption),
			typeof(bool),
			typeof(PagingControl),
			new PropertyMetadata(false, OnShowAllOptionChanged));

	/// <summary>
	/// Whether to include an "All" option in the page-size selector.
	/// </summary>
	public bool ShowAllOption
	{
		get => (bool)GetValue(ShowAllOptionProperty);
		set => SetValue(ShowAllOptionProperty, value);
	}
	#endregion

	#region DependencyProperty: ShowPageSizeSelector

	public static readonly DependencyProperty ShowPageSizeSelectorProperty =
		DependencyProperty.Register(
			nameof(ShowPageSizeSelector),
			typeof(bool),
			typeof(PagingControl),
			new PropertyMetadata(true, OnAnyChanged));

	/// <summary>
	/// Whether to display the page-size selector.
	/// </summary>
	public bool ShowPageSizeSelector
	{
		get => (bool)GetValue(ShowPageSizeSelectorProperty);
		set => SetValue(ShowPageSizeSelectorProperty, value);
	}
	#endregion

	#region DependencyProperty: ShowFirstButton

	public static readonly DependencyProperty ShowFirstButtonProperty =
		DependencyProperty.Register(
			nameof(ShowFirstButton),
			typeof(bool),
			typeof(PagingControl),
			new PropertyMetadata(true, OnAnyChanged));

	public bool ShowFirstButton
	{
		get => (bool)GetValue(ShowFirstButtonProperty);
		set => SetValue(ShowFirstButtonProperty, value);
	}
	#endregion

	#region DependencyProperty: ShowLastButton

	public static readonly DependencyProperty ShowLastButtonProperty =
		DependencyProperty.Register(
			nameof(ShowLastButton),
			typeof(bool),
			typeof(PagingControl),
			new PropertyMetadata(true, OnAnyChanged));

	public bool ShowLastButton
	{
		get => (bool)GetValue(ShowLastButtonProperty);
		set => SetValue(ShowLastButtonProperty, value);
	}
	#endregion

	#region DependencyProperty: ShowNumberedPages

	public static readonly DependencyProperty ShowNumberedPagesProperty =
		DependencyProperty.Register(
			nameof(ShowNumberedPages),
			typeof(bool),
			typeof(PagingControl),
			new PropertyMetadata(true, OnAnyChanged));

	public bool ShowNumberedPages
	{
		get => (bool)GetValue(ShowNumberedPagesProperty);
		set => SetValue(ShowNumberedPagesProperty, value);
	}
	#endregion

	#region DependencyProperty: ShowJumpToPage

	public static readonly DependencyProperty ShowJumpToPageProperty =
		DependencyProperty.Register(
			nameof(ShowJumpToPage),
			typeof(bool),
			typeof(PagingControl),
			new PropertyMetadata(true, OnAnyChanged));

	public bool ShowJumpToPage
	{
		get => (bool)GetValue(ShowJumpToPageProperty);
		set => SetValue(ShowJumpToPageProperty, value);
	}
	#endregion

	#region DependencyProperty: ShowSummary

	/// <summary>
	/// The summary is off by default, while the other optional parts start visible.
	/// </summary>
	public static readonly DependencyProperty ShowSummaryProperty =
		DependencyProperty.Register(
			nameof(ShowSummary),
			typeof(bool),
			typeof(PagingControl),
			new PropertyMetadata(false, OnAnyChanged));

	public bool ShowSummary
	{
		get => (bool)GetValue(ShowSummaryProperty);
		set => SetValue(ShowSummaryProperty, value);
	}
	#endregion

	#region DependencyProperty: SummaryFormat

	/// <summary>
	/// The format is passed three numbers. For example, on page 2 with size 10 and 45 items, the
	/// default format gives "11-20 of 45". A custom format with an index above {2} would fail at
	/// format time.
	/// </summary>
	public static readonly DependencyProperty SummaryFormatProperty =
		DependencyProperty.Register(
			nameof(SummaryFormat),
			typeof(string),
			typeof(PagingControl),
			new PropertyMetadata("{0}-{1} of {2}", OnAnyChanged));

	/// <summary>
	/// The format of the summary text. {0} = start index (1-based), {1} = end index, {2} = total count.
	/// </summary>
	public string SummaryFormat
	{
		get => (string)GetValue(SummaryFormatProperty);
		set => SetValue(SummaryFormatProperty, value);
	}
	#endregion

	#region DependencyProperty: MaxNumberedPages

	/// <summary>
	/// This value is an int, not a uint, so zero or negative values can be assigned. The count
	/// limits how many page buttons are shown; it does not limit the pages themselves.
	/// </summary>
	public static readonly DependencyProperty MaxNumberedPagesProperty =
		DependencyProperty.Register(
			nameof(MaxNumberedPages),
			typeof(int),
			typeof(PagingControl),
			new PropertyMetadata(7, OnAnyChanged));

	/// <summary>
	/// Maximum number of numbered page buttons to show in the numbered-pages group.
	/// </summary>
	public int MaxNumberedPages
	{
		get => (int)GetValue(MaxNumberedPagesProperty);
		set => SetValue(MaxNumberedPagesProperty, value);
	}
	#endregion

	#region DependencyProperty: IsCompact

	/// <summary>
	/// IsCompact and IsOverflow are separate flags, so both can be true at once. LayoutMode and
	/// ShownLayout are the properties that name a single layout.
	/// </summary>
	public static readonly DependencyProperty IsCompactProperty =
		DependencyProperty.Register(
			nameof(IsCompact),
			typeof(bool),
			typeof(PagingControl),
			new PropertyMetadata(false, OnAnyChanged));

	/// <summary>
	/// Whether the compact layout is active.
	/// </summary>
	public bool IsCompact
	{
		get => (bool)GetValue(IsCompactProperty);
		set => SetValue(IsCompactProperty, value);
	}
	#endregion

	#region DependencyProperty: CompactThreshold

	/// <summary>
	/// The compact layout applies below this width. The default of 360 is smaller than
	/// OverflowThreshold's 560, so a narrowing control goes from the full layout to overflow and
	/// then to compact.
	/// </summary>
	public static readonly DependencyProperty CompactThresholdProperty =
		DependencyProperty.Register(
			nameof(CompactThreshold),
			typeof(double),
			typeof(PagingControl),
			new PropertyMetadata(360.0, OnAnyChanged));

	/// <summary>
	/// Width threshold in pixels for the compact layout.
	/// </summary>
	public double CompactThreshold
	{
		get => (double)GetValue(CompactThresholdProperty);
		set => SetValue(CompactThresholdProperty, value);
	}
	#endregion

	#region DependencyProperty: IsOverflow

	public static readonly DependencyProperty IsOverflowProperty =
		DependencyProperty.Register(
			nameof(IsOverflow),
			typeof(bool),
			typeof(PagingControl),
			new PropertyMetadata(false, OnAnyChanged));

	/// <summary>
	/// Whether the overflow layout is active.
	/// </summary>
	public bool IsOverflow
	{
		get => (bool)GetValue(IsOverflowProperty);
		set => SetValue(IsOverflowProperty, value);
	}
	#endregion

	#region DependencyProperty: OverflowThreshold

	/// <summary>
	/// The overflow layout applies below this width but at or above CompactThreshold. Setting this
	/// value lower than CompactThreshold would leave no width range for overflow.
	/// </summary>
	public static readonly DependencyProperty OverflowThresholdProperty =
		DependencyProperty.Register(
			nameof(OverflowThreshold),
			typeof(double),
			typeof(PagingControl),
			new PropertyMetadata(560.0, OnAnyChanged));

	/// <summary>
	/// Width threshold in pixels for the overflow layout.
	/// </summary>
	public double OverflowThreshold
	{
		get => (double)GetValue(OverflowThresholdProperty);
		set => SetValue(OverflowThresholdProperty, value);
	}
	#endregion

	#region DependencyProperty: LayoutMode

	/// <summary>
	/// Only the Auto mode reads the two thresholds. A forced mode ignores the width entirely.
	/// </summary>
	public static readonly DependencyProperty LayoutModeProperty =
		DependencyProperty.Register(
			nameof(LayoutMode),
			typeof(PagingLayoutMode),
			typeof(PagingControl),
			new PropertyMetadata(PagingLayoutMode.Auto, OnAnyChanged));

	/// <summary>
	/// The layout mode to render. Auto automatically selects Inline/Overflow/Compact
	/// based on the available width; Inline/Overflow/Compact force the layout.
	/// </summary>
	public PagingLayoutMode LayoutMode
	{
		get => (PagingLayoutMode)GetValue(LayoutModeProperty);
		set => SetValue(LayoutModeProperty, value);
	}
	#endregion

	#region DependencyProperty: ShownLayout

	/// <summary>
	/// There is no change callback, so setting this property never triggers a re-layout. It only
	/// reports the result, and its private setter keeps callers from writing to it.
	/// </summary>
	public static readonly DependencyProperty ShownLayoutProperty =
		DependencyProperty.Register(
			nameof(ShownLayout),
			typeof(PagingLayoutMode),
			typeof(PagingControl),
			new PropertyMetadata(PagingLayoutMode.Inline));

	/// <summary>
	/// The layout mode currently being displayed (read-only, set by the control).
	/// </summary>
	public PagingLayoutMode ShownLayout
	{
		get => (PagingLayoutMode)GetValue(ShownLayoutProperty);
		private set => SetValue(ShownLayoutProperty, value);
	}
	#endregion

	#region DependencyProperty: CompactIndicatorFormat

	/// <summary>
	/// The format is passed the current page and the total page count. For example, on page 3 of 5
	/// the default format gives "Page 3 of 5".
	/// </summary>
	public static readonly DependencyProperty CompactIndicatorFormatProperty =
		DependencyProperty.Register(
			nameof(CompactIndicatorFormat),
			typeof(string),
			typeof(PagingControl),
			new PropertyMetadata("Page {0} of {1}", OnAnyChanged));

	/// <summary>
	/// The format of the compact mode primary indicator. {0} = current page, {1} = total pages.
	/// </summary>
	public string CompactIndicatorFormat
	{
		get => (string)GetValue(CompactIndicatorFormatProperty);
		set => SetValue(CompactIndicatorFormatProperty, value);
	}
	#endregion
}
