/*
 * A paging bar that turns a total item count and a page size into page navigation, keeping
 * CurrentPage and PageSize consistent with each other and with the data. Property-change callbacks
 * all lead into Refresh. Refresh clamps the page, hides the control when every item fits in the
 * smallest page-size option, and then draws either the inline parts (in inline or overflow layout)
 * or the compact parts. Some writes made inside Refresh and the callbacks change properties whose
 * callbacks run Refresh again, so those paths return right after the write. Three page-size combos
 * are filled from the same option list and re-selected to match the effective size while a
 * suppression flag is held.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.System;
using Windows.UI.Core;

namespace Galtaro.Components.Primitives
{
    public sealed partial class PagingControl : UserControl
    {
		#region Construction

		public PagingControl()
        {
            // Defaults and the size combo are applied once the control has loaded.
            this.InitializeComponent();
            this.Loaded += OnLoaded;
        }

		/// <summary>
		/// Raised after Refresh on every CurrentPage change, including the clamping writes Refresh
		/// makes itself.
		/// </summary>
		public event EventHandler CurrentPageChanged;
        /// <summary>
        /// Raised at the end of OnPageSizeChanged for each non-zero new size; a zero size is
        /// replaced first, and only the replacement raises it.
        /// </summary>
        public event EventHandler PageSizeChanged;

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The combo is filled before EnsurePageSizeWithinOptions because a PageSize write
            // there runs OnPageSizeChanged, which re-selects the combo's items.
            RebuildPageSizeCombo();
            EnsurePageSizeWithinOptions();
            // Runs unconditionally, so the first render happens even when no PageSize write
            // occurred above.
            Refresh();
        }

		#endregion

		#region DependencyProperties

		/// <summary>
		/// Held true only while code clears, fills or re-selects a combo, and always reset in a
		/// finally block.
		/// </summary>
		private bool _suppressComboEvents;
        /// <summary>
        /// Layout flags from the last Refresh; OnRootSizeChanged compares against them so a resize
        /// only triggers Refresh when the resolved mode changes.
        /// </summary>
        private bool _effectiveCompact;
        private bool _effectiveOverflow;

        /// <summary>
        /// Set by the first PageSize change that does not come from DefaultPageSize, including the
        /// zero replacement and the All-mode write in Refresh; once set, DefaultPageSize changes
        /// are ignored.
        /// </summary>
        private bool _pageSizeTouched;
        /// <summary>
        /// True only while OnDefaultPageSizeChanged writes PageSize, so that write does not count
        /// as a touch.
        /// </summary>
        private bool _applyingDefault;
        /// <summary>
        /// When true, Refresh pins PageSize to TotalItemCount and SelectComboItem picks the All
        /// entry instead of a size.
        /// </summary>
        private bool _allSelected;

		#endregion

		#region Methods

        private static void OnAnyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is PagingControl control)
            {
                control.Refresh();
            }
        }

        private static void OnCurrentPageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PagingControl control) return;
            control.Refresh();
            // Listeners run after the UI already reflects the new page.
            control.CurrentPageChanged?.Invoke(control, EventArgs.Empty);
        }

        private static void OnDefaultPageSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PagingControl control) return;
            // A default only applies while nothing else has set PageSize.
            if (control._pageSizeTouched) return;
            // Do not bypass a one-way binding applied after initialization.
            if (control.ReadLocalValue(PageSizeProperty) is BindingExpression) return;

            uint newDefault = (uint)e.NewValue;
            // A zero default is ignored, and an unchanged value needs no write.
            if (newDefault == 0 || newDefault == control.PageSize)
            {
                return;
            }

            // The try/finally keeps the flag from staying set if the write throws; a stuck flag
            // would stop later changes from marking PageSize as touched.
            control._applyingDefault = true;
            try
            {
                control.PageSize = newDefault;
            }
            finally
            {
                control._applyingDefault = false;
            }
        }

        private static void OnPageSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PagingControl control) return;

            if (!control._applyingDefault)
            {
                control._pageSizeTouched = true;
            }

            uint oldSize = (uint)e.OldValue;
            uint newSize = (uint)e.NewValue;

            // A zero size is replaced with DefaultPageSize, or 10 if that is also zero. The write
            // re-enters this callback with a non-zero value, which remaps the page and raises the
            // event, so returning here means zero never raises it.
            if (newSize == 0)
            {
                control.PageSize = control.DefaultPageSize == 0
                    ? 10
                    : control.DefaultPageSize;
                return;
            }

            bool pageChanged = false;
            if (oldSize > 0 && control.CurrentPage > 0)
            {
                // Keeps the first item of the old page visible. For example, page 3 at size 10
                // starts at item 21; with size 25 this gives (2*10)/25+1 = 1, and page 1 holds
                // items 1–25.
                uint newPage = ((control.CurrentPage - 1) * oldSize / newSize) + 1;
                if (newPage != control.CurrentPage)
                {
                    // The combo is synced before the CurrentPage write because that write runs
                    // Refresh through OnCurrentPageChanged.
                    control.SyncComboToPageSize();
                    control.CurrentPage = newPage;
                    pageChanged = true;
                }
            }

            // When the page stays the same, no CurrentPage callback fires, so the refresh happens
            // here. The overflow and compact combos are rebuilt inside Refresh when they are
            // shown.
            if (!pageChanged)
            {
                control.SyncComboToPageSize();
                control.Refresh();
            }

            control.PageSizeChanged?.Invoke(control, EventArgs.Empty);
        }

        private static void OnPageSizeOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is PagingControl control)
            {
                // All three combos take their items from the same option list, so each is rebuilt.
                control.RebuildPageSizeCombo();
                control.RebuildOverflowPageSizeCombo();
                control.RebuildCompactPageSizeCombo();
                control.Refresh();
            }
        }

        private static void OnShowAllOptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PagingControl control) return;
            // Turning the option off clears All mode so Refresh stops pinning PageSize to the
            // total; turning it on does not select All.
            if (!(bool)e.NewValue)
            {
                control._allSelected = false;
            }
            control.RebuildPageSizeCombo();
            control.RebuildOverflowPageSizeCombo();
            control.RebuildCompactPageSizeCombo();
            control.Refresh();
        }

        private void SyncAllCombos()
        {
            // Only re-selects items in each combo; none of them is refilled.
            SyncComboToPageSizeFor(PART_PageSizeCombo);
            SyncComboToPageSizeFor(PART_OverflowPageSizeCombo);
            SyncComboToPageSizeFor(PART_CompactPageSizeCombo);
        }

        #endregion

        #region Layout resolution

        private void OnRootSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Width-driven mode checks run only here; Refresh uses ActualWidth.
            var mode = ResolveLayout(e.NewSize.Width);
            bool compact = mode == PagingLayoutMode.Compact;
            bool overflow = mode == PagingLayoutMode.Overflow;
            if (compact != _effectiveCompact || overflow != _effectiveOverflow)
            {
                Refresh();
            }
        }

        private PagingLayoutMode ResolveLayout(double width)
        {
            // IsCompact takes precedence over IsOverflow, which takes precedence over LayoutMode;
            // any result other than Auto is returned as is.
            var explicitMode = IsCompact
                ? PagingLayoutMode.Compact
                : IsOverflow
                    ? PagingLayoutMode.Overflow
                    : LayoutMode;

            if (explicitMode != PagingLayoutMode.Auto)
            {
                return explicitMode;
            }

            // A width of zero (not yet measured) falls through to Inline. Compact is tested first,
            // so if CompactThreshold is at least OverflowThreshold, Overflow is never chosen by
            // width.
            if (width > 0 && width < CompactThreshold)
            {
                return PagingLayoutMode.Compact;
            }

            if (width > 0 && width < OverflowThreshold)
            {
                return PagingLayoutMode.Overflow;
            }

            return PagingLayoutMode.Inline;
        }

        #endregion

        #region Internal calculations

        /// <summary>
        /// PageSize, then DefaultPageSize, then 10, skipping zeros.
        /// </summary>
        private uint EffectivePageSize =>
            PageSize > 0 ? PageSize : DefaultPageSize > 0 ? DefaultPageSize : 10;

        private uint PageCount
        {
            get
            {
                var size = EffectivePageSize;
                if (TotalItemCount == 0 || size == 0) return 0;
                // Ceiling division: 95 items at size 10 gives (95+9)/10 = 10 pages.
                return (TotalItemCount + size - 1) / size;
            }
        }

        private uint SmallestPageSizeOption()
        {
            var options = PageSizeOptions ?? (IList<uint>)DefaultPageSizeOptions;
            uint smallest = 0;
            foreach (var option in options)
            {
                // Zero entries are skipped; with no positive option the result is 10.
                if (option == 0) continue;
                if (smallest == 0 || option < smallest) smallest = option;
            }
            return smallest > 0 ? smallest : 10;
        }

        private void EnsurePageSizeWithinOptions()
        {
            var options = PageSizeOptions ?? (IList<uint>)DefaultPageSizeOptions;
            if (options.Count == 0) return;
            // Acts only when PageSize is unset and the fallback size is not an option. It prefers
            // DefaultPageSize if listed, otherwise the first option. An explicit PageSize outside
            // the list is left alone.
            if (!options.Contains(EffectivePageSize) && PageSize == 0)
            {
                PageSize = options.Contains(DefaultPageSize) ? DefaultPageSize : options[0];
            }
        }

		#endregion

		#region Page-size combo

		private void RebuildPageSizeCombo()
        {
            RebuildPageSizeComboFor(PART_PageSizeCombo);
        }

        private void SyncComboToPageSize()
        {
            SyncComboToPageSizeFor(PART_PageSizeCombo);
        }

        private void RebuildPageSizeComboFor(ComboBox combo)
        {
            if (combo is null) return;

            var options = PageSizeOptions ?? (IList<uint>)DefaultPageSizeOptions;
            _suppressComboEvents = true;
            try
            {
                // Each option becomes a size entry, and ShowAllOption appends one All entry
                // carrying value 0.
                combo.Items.Clear();
                foreach (var option in options)
                {
                    combo.Items.Add(new PageSizeItem(option, false));
                }
                if (ShowAllOption)
                {
                    combo.Items.Add(new PageSizeItem(0, true));
                }
                SelectComboItem(combo);
            }
            finally
            {
                _suppressComboEvents = false;
            }
        }

        private void SyncComboToPageSizeFor(ComboBox combo)
        {
            if (combo is null) return;
            _suppressComboEvents = true;
            try
            {
                SelectComboItem(combo);
            }
            finally
            {
                _suppressComboEvents = false;
            }
        }

        private void SelectComboItem(ComboBox combo)
        {
            uint currentSize = EffectivePageSize;
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (combo.Items[i] is not PageSizeItem item) continue;

                // In All mode only the All entry matches; otherwise the first non-All entry equal
                // to the effective size matches. Items that are not PageSizeItem are skipped.
                bool match = _allSelected ? item.IsAll : !item.IsAll && item.Value == currentSize;
                if (match)
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }

            // No matching entry; keep the dropdown empty rather than
            // mislabelling the current size.
            combo.SelectedIndex = -1;
        }

        #endregion

		#region Refresh

		private void Refresh()
        {
            // Until the named parts exist there is nothing to draw.
            if (PART_NumberedPages == null) return;

            if (_allSelected)
            {
                // With no items, All mode still uses 1 so the size never becomes zero. The write
                // re-enters through OnPageSizeChanged, which refreshes again.
                uint all = TotalItemCount == 0 ? 1u : TotalItemCount;
                if (PageSize != all)
                {
                    PageSize = all;
                    return;
                }
            }

            uint pageCount = PageCount;
            // For example, 8 items with options 10 and 20 hide the bar; zero items always hide it.
            if (TotalItemCount <= SmallestPageSizeOption())
            {
                this.Visibility = Visibility.Collapsed;
                // Keep CurrentPage within the data while hidden; re-enters Refresh via OnCurrentPageChanged.
                uint maxPage = pageCount == 0 ? 1u : pageCount;
                if (CurrentPage > maxPage) CurrentPage = maxPage;
                return;
            }
            this.Visibility = Visibility.Visible;

            // Page 0 is treated as 1. Here TotalItemCount exceeds a positive smallest option, so
            // pageCount is at least 1 and current stays at least 1.
            uint current = CurrentPage == 0 ? 1 : CurrentPage;
            if (current > pageCount)
            {
                current = pageCount;
            }
            if (current != CurrentPage)
            {
                // The CurrentPage callback runs Refresh again with the corrected value, so this
                // pass stops.
                CurrentPage = current;
                return;
            }

            var resolvedMode = ResolveLayout(this.ActualWidth);
            _effectiveCompact = resolvedMode == PagingLayoutMode.Compact;
            _effectiveOverflow = resolvedMode == PagingLayoutMode.Overflow;
            ShownLayout = resolvedMode;

            // The inline root serves both Inline and Overflow layouts; only Compact swaps roots.
            PART_InlineRoot.Visibility = _effectiveCompact ? Visibility.Collapsed : Visibility.Visible;
            PART_CompactRoot.Visibility = _effectiveCompact ? Visibility.Visible : Visibility.Collapsed;

            if (_effectiveCompact)
            {
                RefreshCompact(current, pageCount);
                return;
            }

            RefreshInline(current, pageCount);
        }

        private void RefreshInline(uint current, uint pageCount)
        {
            // In overflow layout the size and jump controls move into overflow panels. The
            // overflow button appears only if at least one of them is enabled.
            bool showPageSize = ShowPageSizeSelector && !_effectiveOverflow;
            bool showJump = ShowJumpToPage && !_effectiveOverflow;
            bool showOverflow = _effectiveOverflow
                && (ShowPageSizeSelector || ShowJumpToPage);

            PART_PageSizePanel.Visibility = showPageSize ? Visibility.Visible : Visibility.Collapsed;
            PART_First.Visibility = ShowFirstButton ? Visibility.Visible : Visibility.Collapsed;
            PART_Last.Visibility = ShowLastButton ? Visibility.Visible : Visibility.Collapsed;
            PART_NumberedPages.Visibility = ShowNumberedPages ? Visibility.Visible : Visibility.Collapsed;
            PART_JumpPanel.Visibility = showJump ? Visibility.Visible : Visibility.Collapsed;
            PART_Summary.Visibility = ShowSummary ? Visibility.Visible : Visibility.Collapsed;
            PART_OverflowButton.Visibility = showOverflow ? Visibility.Visible : Visibility.Collapsed;

            if (showOverflow)
            {
                PART_OverflowPageSizePanel.Visibility = ShowPageSizeSelector
                    ? Visibility.Visible : Visibility.Collapsed;
                PART_OverflowJumpPanel.Visibility = ShowJumpToPage
                    ? Visibility.Visible : Visibility.Collapsed;
                // The overflow combo is rebuilt on each refresh while it is shown.
                RebuildOverflowPageSizeCombo();
            }

            // First and Previous are off on page 1; Next and Last are off on the last page.
            PART_First.IsEnabled = current > 1;
            PART_Prev.IsEnabled = current > 1;
            PART_Next.IsEnabled = current < pageCount;
            PART_Last.IsEnabled = current < pageCount;

            if (ShowNumberedPages)
            {
                // A non-positive MaxNumberedPages falls back to 7.
                int maxNumbered = MaxNumberedPages <= 0 ? 7 : MaxNumberedPages;
                BuildNumberedPages(current, pageCount, maxNumbered);
            }
            else
            {
                PART_NumberedPages.Children.Clear();
            }

            if (ShowSummary)
            {
                uint size = EffectivePageSize;
                // SummaryFormat receives first, last and total. For example, page 3 at size 10
                // with 25 items gives 21, min(30,25)=25, 25.
                uint first = (current - 1) * size + 1;
                uint last = Math.Min(current * size, TotalItemCount);
                PART_Summary.Text = string.Format(CultureInfo.CurrentCulture, SummaryFormat, first, last, TotalItemCount);
            }
        }

        private void RefreshCompact(uint current, uint pageCount)
        {
            PART_CompactPrev.IsEnabled = current > 1;
            PART_CompactNext.IsEnabled = current < pageCount;

            // CompactIndicatorFormat receives the current page and the page count.
            PART_CompactIndicatorText.Text = string.Format(
                CultureInfo.CurrentCulture, CompactIndicatorFormat, current, pageCount);

            PART_CompactJumpPanel.Visibility = ShowJumpToPage
                ? Visibility.Visible : Visibility.Collapsed;
            PART_CompactPageSizePanel.Visibility = ShowPageSizeSelector
                ? Visibility.Visible : Visibility.Collapsed;
            PART_CompactSummary.Visibility = ShowSummary
                ? Visibility.Visible : Visibility.Collapsed;

            // The compact page list is rebuilt whether or not ShowNumberedPages is set.
            int maxNumbered = MaxNumberedPages <= 0 ? 7 : MaxNumberedPages;
            BuildCompactPages(current, pageCount, maxNumbered);
            RebuildCompactPageSizeCombo();

            if (ShowSummary)
            {
                uint size = EffectivePageSize;
                uint first = (current - 1) * size + 1;
                uint last = Math.Min(current * size, TotalItemCount);
                PART_CompactSummary.Text = string.Format(
                    CultureInfo.CurrentCulture, SummaryFormat, first, last, TotalItemCount);
            }
        }

        // Mirrors BuildNumberedPages, rendering into PART_CompactPages with
        // full-width buttons suited to the flyout panel.
        private void BuildCompactPages(uint current, uint pageCount, int maxNumbered)
        {
            PART_CompactPages.Children.Clear();
            var plan = BuildPageButtonModel(current, pageCount, maxNumbered);
            foreach (var p in plan)
            {
                // A plan entry of 0 marks a gap and is drawn as an ellipsis rather than a button.
                if (p == 0)
                {
                    PART_CompactPages.Children.Add(new TextBlock
                    {
                        Text = "…",
                        HorizontalAlignment = HorizontalAlignment.Center,
                        Margin = new Thickness(0, 2, 0, 2),
                        FontSize = 12
                    });
                    continue;
                }

                bool isCurrent = p == current;
                var button = new Button
                {
                    Content = p.ToString(CultureInfo.CurrentCulture),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    Padding = new Thickness(6, 2, 6, 2),
                    Tag = p
                };
                // The current page is drawn with the application's AccentButtonStyle if that
                // resource is a Style, and is disabled so it cannot be re-selected.
                if (isCurrent)
                {
                    if (Application.Current.Resources["AccentButtonStyle"] is Style accent)
                    {
                        button.Style = accent;
                    }
                    button.IsEnabled = false;
                }
                button.Click += OnCompactNumberedPageClick;
                PART_CompactPages.Children.Add(button);
            }
        }

        private void RebuildCompactPageSizeCombo()
        {
            RebuildPageSizeComboFor(PART_CompactPageSizeCombo);
        }

        private void OnCompactNumberedPageClick(object sender, RoutedEventArgs e)
        {
            // The page number is read back from the uint Tag set in BuildCompactPages. The flyout
            // closes after the page changes.
            if (sender is Button { Tag: uint p })
            {
                CurrentPage = p;
                PART_CompactFlyout?.Hide();
            }
        }

        private void OnCompactPageSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Uses the same selection handling as the other combos, applied to the compact one.
            HandlePageSizeSelectionChanged(PART_CompactPageSizeCombo);
        }

		#endregion
	}
}
