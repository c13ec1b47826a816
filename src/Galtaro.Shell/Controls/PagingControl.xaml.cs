/*
 * Renders a page navigator for a host-supplied row count and keeps CurrentPage and PageSize
 * consistent with that count. Every dependency-property change funnels into Refresh. Refresh
 * clamps the page, hides the strip when the total fits in the smallest page size, picks the
 * inline, overflow or compact layout from explicit flags or the current width, and rebuilds the
 * visible parts. Buttons, numbered pages, jump boxes and the three page-size combos only write
 * CurrentPage or PageSize, so their change callbacks re-enter Refresh rather than updating the UI
 * directly. The combos share one suppression flag so that code-driven reselection is not taken for
 * a user choice, and an "All" flag makes PageSize track TotalItemCount.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Controls
{
    /// <summary>
    /// Reusable paging strip driven from a parent's TotalItemCount / CurrentPage / PageSize.
    /// No ViewModel coupling. Composite controls (tables, lists) drop this in,
    /// wire CurrentPage to their TotalItemCount-driven paging args, and re-fetch
    /// on CurrentPage change.
    /// </summary>
    public sealed partial class PagingControl : UserControl
    {
        /// <summary>
        /// True while code rebuilds or reselects a page-size combo. HandlePageSizeSelectionChanged
        /// returns early while it is set, so a SelectionChanged raised by Items.Clear or by
        /// assigning SelectedIndex is not treated as a user pick that writes PageSize.
        /// </summary>
        private bool _suppressComboEvents;
        /// <summary>
        /// Set the first time IsCompact changes, and nothing here clears it. From then on Refresh
        /// uses IsCompact and ignores CompactThreshold, and OnRootSizeChanged computes no automatic
        /// compact state.
        /// </summary>
        private bool _isCompactExplicitlySet;
        /// <summary>
        /// Same rule as the compact flag, applied to IsOverflow against OverflowThreshold.
        /// </summary>
        private bool _isOverflowExplicitlySet;
        /// <summary>
        /// Layout modes resolved by the last Refresh. OnRootSizeChanged compares the width-derived
        /// modes against these two fields, so a resize only refreshes when it crosses a threshold.
        /// </summary>
        private bool _effectiveCompact;
        private bool _effectiveOverflow;
        /// <summary>
        /// True while the "All" page-size entry is chosen. Refresh then forces PageSize to
        /// TotalItemCount, and SelectComboItem picks the All entry instead of a numeric one. It is
        /// cleared by a numeric choice or when ShowAllOption turns off.
        /// </summary>
        private bool _allSelected;

        // Page-size choices used when the host supplies no PageSizeOptions.
        private static readonly IReadOnlyList<uint> DefaultPageSizeOptions = new uint[] { 10, 25, 50, 100 };

        /// <summary>
        /// Row count from the host, which drives PageCount. A change refreshes, which may clamp
        /// CurrentPage down or, in All mode, resize PageSize to the new total.
        /// </summary>
        public static readonly DependencyProperty TotalItemCountProperty =
            DependencyProperty.Register(
                nameof(TotalItemCount), typeof(uint), typeof(PagingControl),
                new PropertyMetadata(0u, OnAnyChanged));

        /// <summary>
        /// One-based page number, default 1. Refresh treats 0 as 1 and pulls values beyond
        /// PageCount back to the last page by writing this property again.
        /// </summary>
        public static readonly DependencyProperty CurrentPageProperty =
            DependencyProperty.Register(
                nameof(CurrentPage), typeof(uint), typeof(PagingControl),
                new PropertyMetadata(1u, OnAnyChanged));

        /// <summary>
        /// Rows per page. Its own callback replaces 0 with a usable size and remaps CurrentPage
        /// across size changes.
        /// </summary>
        public static readonly DependencyProperty PageSizeProperty =
            DependencyProperty.Register(
                nameof(PageSize), typeof(uint), typeof(PagingControl),
                new PropertyMetadata(10u, OnPageSizeChanged));

        /// <summary>
        /// Null means DefaultPageSizeOptions. The smallest non-zero entry also decides when the
        /// whole strip hides.
        /// </summary>
        public static readonly DependencyProperty PageSizeOptionsProperty =
            DependencyProperty.Register(
                nameof(PageSizeOptions), typeof(IList<uint>), typeof(PagingControl),
                new PropertyMetadata(null, OnPageSizeOptionsChanged));

        /// <summary>
        /// Has no change callback. It is read when PageSize becomes 0 and when
        /// EnsurePageSizeWithinOptions fills an unset size, so changing it alone does not refresh
        /// the control.
        /// </summary>
        public static readonly DependencyProperty DefaultPageSizeProperty =
            DependencyProperty.Register(
                nameof(DefaultPageSize), typeof(uint), typeof(PagingControl),
                new PropertyMetadata(10u));

        /// <summary>
        /// Appends an "All" entry to every page-size combo; turning it off also leaves All mode.
        /// </summary>
        public static readonly DependencyProperty ShowAllOptionProperty =
            DependencyProperty.Register(
                nameof(ShowAllOption), typeof(bool), typeof(PagingControl),
                new PropertyMetadata(false, OnShowAllOptionChanged));

        public static readonly DependencyProperty ShowPageSizeSelectorProperty =
            DependencyProperty.Register(
                nameof(ShowPageSizeSelector), typeof(bool), typeof(PagingControl),
                new PropertyMetadata(true, OnAnyChanged));

        public static readonly DependencyProperty ShowFirstButtonProperty =
            DependencyProperty.Register(
                nameof(ShowFirstButton), typeof(bool), typeof(PagingControl),
                new PropertyMetadata(true, OnAnyChanged));

        public static readonly DependencyProperty ShowLastButtonProperty =
            DependencyProperty.Register(
                nameof(ShowLastButton), typeof(bool), typeof(PagingControl),
                new PropertyMetadata(true, OnAnyChanged));

        public static readonly DependencyProperty ShowNumberedPagesProperty =
            DependencyProperty.Register(
                nameof(ShowNumberedPages), typeof(bool), typeof(PagingControl),
                new PropertyMetadata(true, OnAnyChanged));

        public static readonly DependencyProperty ShowJumpToPageProperty =
            DependencyProperty.Register(
                nameof(ShowJumpToPage), typeof(bool), typeof(PagingControl),
                new PropertyMetadata(true, OnAnyChanged));

        public static readonly DependencyProperty ShowSummaryProperty =
            DependencyProperty.Register(
                nameof(ShowSummary), typeof(bool), typeof(PagingControl),
                new PropertyMetadata(false, OnAnyChanged));

        /// <summary>
        /// Placeholders: {0} is the first row shown, {1} the last row shown, {2} TotalItemCount,
        /// with rows counted from 1.
        /// </summary>
        public static readonly DependencyProperty SummaryFormatProperty =
            DependencyProperty.Register(
                nameof(SummaryFormat), typeof(string), typeof(PagingControl),
                new PropertyMetadata("{0}-{1} of {2}", OnAnyChanged));

        /// <summary>
        /// Slot count passed to BuildPageButtonModel. The Refresh paths turn 0 or a negative value
        /// into 7, and the model raises anything below 5 to 5.
        /// </summary>
        public static readonly DependencyProperty MaxNumberedPagesProperty =
            DependencyProperty.Register(
                nameof(MaxNumberedPages), typeof(int), typeof(PagingControl),
                new PropertyMetadata(7, OnAnyChanged));

        // ---- Compact mode properties ----
        // Compact mode replaces the inline layout with a single "X of Y" indicator button.
        // It can be forced on (IsCompact = true) or triggered automatically when the
        // control is narrower than CompactThreshold.
        public static readonly DependencyProperty IsCompactProperty =
            DependencyProperty.Register(
                nameof(IsCompact), typeof(bool), typeof(PagingControl),
                new PropertyMetadata(false, OnIsCompactChanged));

        /// <summary>
        /// Auto-compact applies when ActualWidth is positive and below this value, as long as
        /// IsCompact has never changed.
        /// </summary>
        public static readonly DependencyProperty CompactThresholdProperty =
            DependencyProperty.Register(
                nameof(CompactThreshold), typeof(double), typeof(PagingControl),
                new PropertyMetadata(360.0, OnAnyChanged));

        // ---- Overflow mode properties ----
        // Overflow mode collapses page-size + jump-to-page into a flyout (gear button), so
        // the remaining first/prev/numbers/next/last cluster still renders inline at narrow
        // widths. Auto-trigger threshold (OverflowThreshold) is higher than CompactThreshold.
        public static readonly DependencyProperty IsOverflowProperty =
            DependencyProperty.Register(
                nameof(IsOverflow), typeof(bool), typeof(PagingControl),
                new PropertyMetadata(false, OnIsOverflowChanged));

        /// <summary>
        /// Auto-overflow applies when ActualWidth is positive and below this value, compact mode is
        /// not in effect, and IsOverflow has never changed.
        /// </summary>
        public static readonly DependencyProperty OverflowThresholdProperty =
            DependencyProperty.Register(
                nameof(OverflowThreshold), typeof(double), typeof(PagingControl),
                new PropertyMetadata(560.0, OnAnyChanged));

        /// <summary>
        /// {0} is the current page and {1} the page count.
        /// </summary>
        public static readonly DependencyProperty CompactIndicatorFormatProperty =
            DependencyProperty.Register(
                nameof(CompactIndicatorFormat), typeof(string), typeof(PagingControl),
                new PropertyMetadata("Page {0} of {1}", OnAnyChanged));

        public PagingControl()
        {
            // Combos are filled and PageSize reconciled on Loaded rather than here, so
            // PageSizeOptions and PageSize set by the host are already in place.
            this.InitializeComponent();
            this.Loaded += OnLoaded;
        }

        /// <summary>
        /// Order matters. The inline combo must hold its items before EnsurePageSizeWithinOptions
        /// may change PageSize, because that change's callback reselects the combo. The final
        /// Refresh covers the case where PageSize did not change.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            RebuildPageSizeCombo();
            EnsurePageSizeWithinOptions();
            Refresh();
        }

        public uint TotalItemCount
        {
            get => (uint)GetValue(TotalItemCountProperty);
            set => SetValue(TotalItemCountProperty, value);
        }

        public uint CurrentPage
        {
            get => (uint)GetValue(CurrentPageProperty);
            set => SetValue(CurrentPageProperty, value);
        }

        public uint PageSize
        {
            get => (uint)GetValue(PageSizeProperty);
            set => SetValue(PageSizeProperty, value);
        }

        public IList<uint> PageSizeOptions
        {
            get => (IList<uint>)GetValue(PageSizeOptionsProperty);
            set => SetValue(PageSizeOptionsProperty, value);
        }

        public uint DefaultPageSize
        {
            get => (uint)GetValue(DefaultPageSizeProperty);
            set => SetValue(DefaultPageSizeProperty, value);
        }

        public bool ShowAllOption
        {
            get => (bool)GetValue(ShowAllOptionProperty);
            set => SetValue(ShowAllOptionProperty, value);
        }

        public bool ShowPageSizeSelector
        {
            get => (bool)GetValue(ShowPageSizeSelectorProperty);
            set => SetValue(ShowPageSizeSelectorProperty, value);
        }

        public bool ShowFirstButton
        {
            get => (bool)GetValue(ShowFirstButtonProperty);
            set => SetValue(ShowFirstButtonProperty, value);
        }

        public bool ShowLastButton
        {
            get => (bool)GetValue(ShowLastButtonProperty);
            set => SetValue(ShowLastButtonProperty, value);
        }

        public bool ShowNumberedPages
        {
            get => (bool)GetValue(ShowNumberedPagesProperty);
            set => SetValue(ShowNumberedPagesProperty, value);
        }

        public bool ShowJumpToPage
        {
            get => (bool)GetValue(ShowJumpToPageProperty);
            set => SetValue(ShowJumpToPageProperty, value);
        }

        public bool ShowSummary
        {
            get => (bool)GetValue(ShowSummaryProperty);
            set => SetValue(ShowSummaryProperty, value);
        }

        public string SummaryFormat
        {
            get => (string)GetValue(SummaryFormatProperty);
            set => SetValue(SummaryFormatProperty, value);
        }

        public int MaxNumberedPages
        {
            get => (int)GetValue(MaxNumberedPagesProperty);
            set => SetValue(MaxNumberedPagesProperty, value);
        }

        public bool IsCompact
        {
            get => (bool)GetValue(IsCompactProperty);
            set => SetValue(IsCompactProperty, value);
        }

        public double CompactThreshold
        {
            get => (double)GetValue(CompactThresholdProperty);
            set => SetValue(CompactThresholdProperty, value);
        }

        public bool IsOverflow
        {
            get => (bool)GetValue(IsOverflowProperty);
            set => SetValue(IsOverflowProperty, value);
        }

        public double OverflowThreshold
        {
            get => (double)GetValue(OverflowThresholdProperty);
            set => SetValue(OverflowThresholdProperty, value);
        }

        public string CompactIndicatorFormat
        {
            get => (string)GetValue(CompactIndicatorFormatProperty);
            set => SetValue(CompactIndicatorFormatProperty, value);
        }

        /// <summary>
        /// Shared callback for properties that only affect rendering; Refresh recomputes everything
        /// from the current property values.
        /// </summary>
        private static void OnAnyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is PagingControl pc)
                pc.Refresh();
        }

        private static void OnPageSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PagingControl pc) return;
            uint oldPs = (uint)e.OldValue;
            uint newPs = (uint)e.NewValue;

            // PageSize == 0 is not a usable size: fall back to DefaultPageSize (or 10).
            if (newPs == 0)
            {
                // Writing PageSize re-enters this callback with an old value of 0, so the remap
                // step is skipped there and only the combo sync and refresh run; returning here
                // avoids doing that work twice.
                pc.PageSize = pc.DefaultPageSize == 0 ? 10u : pc.DefaultPageSize;
                return;
            }

            // Adjust to keep the user roughly in view of the same starting row.
            if (oldPs > 0 && pc.CurrentPage > 0)
            {
                // Example: page 3 at size 10 starts at row index 20. Switching to 25 gives 20 / 25
                // + 1 = page 1, and switching to 5 gives 20 / 5 + 1 = page 5.
                uint topRow = (pc.CurrentPage - 1) * oldPs;
                uint newPage = (topRow / newPs) + 1;
                if (newPage != pc.CurrentPage)
                {
                    // Sync combo before changing page so handlers don't interfere.
                    pc.SyncComboToPageSize();
                    pc.CurrentPage = newPage;
                    return; // CurrentPage handler will Refresh.
                }
            }

            // Reached when the page number is unchanged. The combo is resynced because the new
            // size may have come from code rather than from the combo.
            pc.SyncComboToPageSize();
            pc.Refresh();
        }

        private static void OnPageSizeOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // All three combos are rebuilt because the item list itself changed; a null combo is
            // skipped inside RebuildPageSizeComboFor.
            if (d is PagingControl pc)
            {
                pc.RebuildPageSizeCombo();
                pc.RebuildOverflowPageSizeCombo();
                pc.RebuildCompactPageSizeCombo();
                pc.Refresh();
            }
        }

        private static void OnShowAllOptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PagingControl pc) return;
            // Leaves All mode first, so the rebuilt combos select the numeric entry for the
            // current PageSize instead of looking for an All entry that is no longer added.
            // PageSize keeps the row total it had in All mode.
            if (!(bool)e.NewValue) pc._allSelected = false;
            pc.RebuildPageSizeCombo();
            pc.RebuildOverflowPageSizeCombo();
            pc.RebuildCompactPageSizeCombo();
            pc.Refresh();
        }

        private static void OnIsCompactChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PagingControl pc) return;
            // Any change to IsCompact, including back to false, pins the mode to the explicit
            // value from then on.
            pc._isCompactExplicitlySet = true;
            pc.Refresh();
        }

        private static void OnIsOverflowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PagingControl pc) return;
            pc._isOverflowExplicitlySet = true;
            pc.Refresh();
        }

        /// <summary>
        /// Reselects all three combos under the suppression flag. Used when the shown selection
        /// must change but PageSize does not, so OnPageSizeChanged would not run.
        /// </summary>
        private void SyncAllCombos()
        {
            SyncComboToPageSizeFor(PART_PageSizeCombo);
            SyncComboToPageSizeFor(PART_OverflowPageSizeCombo);
            SyncComboToPageSizeFor(PART_CompactPageSizeCombo);
        }

        /// <summary>
        /// Recomputes the width-driven modes with the same rules as Refresh and refreshes only when
        /// one differs from what is displayed. With the default thresholds, a width of 300 is
        /// compact, 450 is overflow and 600 is neither. A width of 0 counts as neither.
        /// </summary>
        private void OnRootSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double width = e.NewSize.Width;
            bool newCompact = !_isCompactExplicitlySet && width > 0 && width < CompactThreshold;
            bool newOverflow = !_isOverflowExplicitlySet && !newCompact && width > 0 && width < OverflowThreshold;
            if (newCompact != _effectiveCompact || newOverflow != _effectiveOverflow)
                Refresh();
        }

        /// <summary>
        /// Size used for arithmetic: PageSize, else DefaultPageSize, else 10, so it is never 0.
        /// </summary>
        private uint EffectivePageSize
        {
            get
            {
                if (PageSize != 0) return PageSize;
                if (DefaultPageSize != 0) return DefaultPageSize;
                return 10u;
            }
        }

        private uint PageCount
        {
            get
            {
                uint size = EffectivePageSize;
                if (TotalItemCount == 0 || size == 0) return 0u;
                // Ceiling division: 95 rows at size 10 gives (95 + 9) / 10 = 10 pages, while 0
                // rows gives 0 pages.
                return (TotalItemCount + size - 1) / size;
            }
        }

        /// <summary>Smallest non-zero entry in PageSizeOptions. Used as the
        /// threshold: if total row count <= this, the entire control hides (no
        /// meaningful paging action available). Falls back to 10 when no valid
        /// options are configured.</summary>
        private uint SmallestPageSizeOption()
        {
            IList<uint> options = PageSizeOptions ?? (IList<uint>)DefaultPageSizeOptions;
            uint min = 0;
            // Zero entries are skipped. If the list is empty or holds only zeros, min stays 0 and
            // the result is 10.
            foreach (uint v in options)
            {
                if (v == 0) continue;
                if (min == 0 || v < min) min = v;
            }
            return min == 0 ? 10u : min;
        }

        private void EnsurePageSizeWithinOptions()
        {
            // Only fill in PageSize when it is unset (0), so a page size the host
            // has already applied (e.g. a persisted preference) is left alone.
            IList<uint> options = PageSizeOptions ?? (IList<uint>)DefaultPageSizeOptions;
            if (options.Count == 0) return;
            // Example: with options {20, 40}, PageSize 0 and DefaultPageSize 10, the effective
            // size 10 is not listed and 10 is not an option either, so PageSize becomes 20. An
            // empty list leaves PageSize alone.
            if (!options.Contains(EffectivePageSize) && PageSize == 0)
                PageSize = options.Contains(DefaultPageSize) ? DefaultPageSize : options[0];
        }

        /// <summary>
        /// The inline combo is rebuilt on Loaded and when options change. The overflow and compact
        /// combos are also rebuilt during Refresh whenever their layout is shown.
        /// </summary>
        private void RebuildPageSizeCombo() => RebuildPageSizeComboFor(PART_PageSizeCombo);
        private void SyncComboToPageSize() => SyncComboToPageSizeFor(PART_PageSizeCombo);

        /// <summary>
        /// Fills a combo with one entry per option in list order, plus a trailing All entry when
        /// enabled, then selects the entry matching the current state. Duplicate options give
        /// duplicate entries, and selection lands on the first of them. A null combo is skipped.
        /// </summary>
        private void RebuildPageSizeComboFor(ComboBox? combo)
        {
            if (combo is null) return;
            IList<uint> options = PageSizeOptions ?? (IList<uint>)DefaultPageSizeOptions;
            // The try/finally clears the flag even if filling the combo throws; otherwise every
            // later user pick would be ignored.
            _suppressComboEvents = true;
            try
            {
                combo.Items.Clear();
                foreach (uint opt in options)
                    combo.Items.Add(new PageSizeItem(opt, isAll: false));
                if (ShowAllOption)
                    combo.Items.Add(new PageSizeItem(0, isAll: true));
                SelectComboItem(combo);
            }
            finally
            {
                _suppressComboEvents = false;
            }
        }

        private void SyncComboToPageSizeFor(ComboBox? combo)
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

        /// <summary>
        /// In All mode only the All entry qualifies; otherwise only numeric entries equal to
        /// EffectivePageSize do. With no match, for example PageSize 30 against 10/25/50/100, the
        /// combo shows no selection.
        /// </summary>
        private void SelectComboItem(ComboBox combo)
        {
            uint target = EffectivePageSize;
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (combo.Items[i] is PageSizeItem item &&
                    (_allSelected ? item.IsAll : (!item.IsAll && item.Value == target)))
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }
            combo.SelectedIndex = -1;
        }

        /// <summary>
        /// Central render step. Several branches write CurrentPage or PageSize and return at once,
        /// because those writes call back into Refresh with the corrected values. The layout work
        /// below therefore runs only on a consistent state.
        /// </summary>
        private void Refresh()
        {
            // Guards against callbacks that arrive before InitializeComponent has assigned the
            // named parts.
            if (PART_NumberedPages is null) return;

            // "All" state: keep PageSize equal to TotalItemCount so a single
            // page holds every row.
            if (_allSelected)
            {
                // Example: in All mode with 95 rows, PageSize stays 95. If the host raises the
                // total to 120, PageSize follows to 120 and its callback refreshes again.
                uint totalForAll = TotalItemCount == 0 ? 1u : TotalItemCount; // PageSize must stay non-zero
                if (PageSize != totalForAll)
                {
                    PageSize = totalForAll; // Re-enters Refresh; _allSelected stays.
                    return;
                }
            }

            uint pageCount = PageCount;

            // Hide the entire control when the total row count is small enough
            // that paging is meaningless. Threshold = smallest PageSizeOptions
            // entry (default 10).
            if (TotalItemCount <= SmallestPageSizeOption())
            {
                // Example with the default options: 10 rows hides the strip, and 11 rows shows it
                // with two pages. Collapsing the control itself removes it from the host's layout.
                Visibility = Visibility.Collapsed;
                // Keep CurrentPage within the data while hidden; re-enters Refresh via OnAnyChanged.
                uint maxPage = pageCount == 0 ? 1u : pageCount;
                if (CurrentPage > maxPage) CurrentPage = maxPage;
                return;
            }

            Visibility = Visibility.Visible;

            // A CurrentPage of 0 is read as page 1, and pages past the end are pulled back to
            // pageCount. Example: page 12 with 10 pages writes 10 and returns, and the re-entered
            // Refresh draws page 10.
            uint current = CurrentPage == 0 ? 1u : CurrentPage;
            if (current > pageCount) current = pageCount;
            if (current != CurrentPage) { CurrentPage = current; return; } // re-enters Refresh via OnAnyChanged

            // Resolve effective compact mode: explicit setting always wins.
            // Otherwise auto-trigger compact when narrower than CompactThreshold.
            if (_isCompactExplicitlySet)
            {
                _effectiveCompact = IsCompact;
            }
            else
            {
                // ActualWidth is 0 before the first layout pass, which keeps auto-compact off
                // until a real width is known.
                double width = ActualWidth;
                _effectiveCompact = width > 0 && width < CompactThreshold;
            }

            // Resolve effective overflow mode: explicit setting wins. Auto-trigger kicks in
            // when narrower than OverflowThreshold, but only when not already in compact mode
            // (compact already covers the super-narrow case).
            if (_effectiveCompact)
            {
                _effectiveOverflow = false;
            }
            else if (_isOverflowExplicitlySet)
            {
                _effectiveOverflow = IsOverflow;
            }
            else
            {
                double width = ActualWidth;
                _effectiveOverflow = width > 0 && width < OverflowThreshold;
            }

            // Toggle root container visibility.
            PART_InlineRoot.Visibility = _effectiveCompact ? Visibility.Collapsed : Visibility.Visible;
            PART_CompactRoot.Visibility = _effectiveCompact ? Visibility.Visible : Visibility.Collapsed;

            if (_effectiveCompact)
            {
                RefreshCompact(current, pageCount);
            }
            else
            {
                RefreshInline(current, pageCount);
            }
        }

        private void RefreshInline(uint current, uint pageCount)
        {
            // In overflow mode, page-size + jump-to-page move into the gear flyout instead of
            // rendering inline. The inline regions get hidden and the flyout button surfaces
            // the same controls (rebuilt on each Refresh so the combo mirrors PageSize).
            bool inlinePageSize = ShowPageSizeSelector && !_effectiveOverflow;
            bool inlineJump = ShowJumpToPage && !_effectiveOverflow;
            // The gear appears only if something would go in it; in overflow mode with both the
            // selector and the jump box turned off, no gear is shown.
            bool showOverflow = _effectiveOverflow && (ShowPageSizeSelector || ShowJumpToPage);

            PART_PageSizePanel.Visibility = inlinePageSize ? Visibility.Visible : Visibility.Collapsed;
            PART_First.Visibility = ShowFirstButton ? Visibility.Visible : Visibility.Collapsed;
            PART_Last.Visibility = ShowLastButton ? Visibility.Visible : Visibility.Collapsed;
            PART_NumberedPages.Visibility = ShowNumberedPages ? Visibility.Visible : Visibility.Collapsed;
            PART_JumpPanel.Visibility = inlineJump ? Visibility.Visible : Visibility.Collapsed;
            PART_Summary.Visibility = ShowSummary ? Visibility.Visible : Visibility.Collapsed;

            PART_OverflowButton.Visibility = showOverflow ? Visibility.Visible : Visibility.Collapsed;
            if (showOverflow)
            {
                PART_OverflowPageSizePanel.Visibility = ShowPageSizeSelector ? Visibility.Visible : Visibility.Collapsed;
                PART_OverflowJumpPanel.Visibility = ShowJumpToPage ? Visibility.Visible : Visibility.Collapsed;
                RebuildOverflowPageSizeCombo();
            }

            // Navigation buttons disable at the ends. With a single page, for example 30 rows at
            // PageSize 50, current and pageCount are both 1 and all four are disabled.
            PART_First.IsEnabled = current > 1;
            PART_Prev.IsEnabled = current > 1;
            PART_Next.IsEnabled = current < pageCount;
            PART_Last.IsEnabled = current < pageCount;

            if (ShowNumberedPages)
                BuildNumberedPages(current, pageCount, MaxNumberedPages <= 0 ? 7 : MaxNumberedPages);
            else
                PART_NumberedPages.Children.Clear();

            if (ShowSummary)
            {
                uint size = EffectivePageSize;
                // Example: page 3 at size 10 with 25 rows gives firstRow 21 and lastRow min(30,
                // 25) = 25, so the default format reads "21-25 of 25".
                uint firstRow = (current - 1) * size + 1;
                uint lastRow = Math.Min(current * size, TotalItemCount);
                PART_Summary.Text = string.Format(CultureInfo.CurrentCulture, SummaryFormat, firstRow, lastRow, TotalItemCount);
            }
        }

        private void RefreshCompact(uint current, uint pageCount)
        {
            // Indicator only carries the page string. rows/X/Y all live in the flyout.
            PART_CompactPrev.IsEnabled = current > 1;
            PART_CompactNext.IsEnabled = current < pageCount;
            // Example with the default format: page 4 of 12 pages reads "Page 4 of 12".
            PART_CompactIndicatorText.Text = string.Format(CultureInfo.CurrentCulture, CompactIndicatorFormat, current, pageCount);

            PART_CompactJumpPanel.Visibility = ShowJumpToPage ? Visibility.Visible : Visibility.Collapsed;
            PART_CompactPageSizePanel.Visibility = ShowPageSizeSelector ? Visibility.Visible : Visibility.Collapsed;
            PART_CompactSummary.Visibility = ShowSummary ? Visibility.Visible : Visibility.Collapsed;

            // The compact page list is rebuilt on every refresh in this layout, whatever
            // ShowNumberedPages says.
            BuildCompactPages(current, pageCount, MaxNumberedPages <= 0 ? 7 : MaxNumberedPages);
            // Rebuilt each time so its selection mirrors PageSize and the All state.
            RebuildCompactPageSizeCombo();

            if (ShowSummary)
            {
                uint size = EffectivePageSize;
                uint firstRow = (current - 1) * size + 1;
                uint lastRow = Math.Min(current * size, TotalItemCount);
                PART_CompactSummary.Text = string.Format(CultureInfo.CurrentCulture, SummaryFormat, firstRow, lastRow, TotalItemCount);
            }
        }

        /// <summary>
        /// Uses the same model as the inline list, laid out as stretched buttons with vertical
        /// margins. Ellipsis entries are plain text and cannot be clicked.
        /// </summary>
        private void BuildCompactPages(uint current, uint pageCount, int maxNumbered)
        {
            PART_CompactPages.Children.Clear();
            var model = BuildPageButtonModel(current, pageCount, maxNumbered);
            foreach (uint n in model)
            {
                if (n == 0)
                {
                    PART_CompactPages.Children.Add(new TextBlock
                    {
                        Text = "…",
                        HorizontalAlignment = HorizontalAlignment.Center,
                        Margin = new Thickness(0, 2, 0, 2),
                        FontSize = 12,
                    });
                    continue;
                }
                bool isCurrent = n == current;
                var btn = new Button
                {
                    Content = n.ToString(CultureInfo.CurrentCulture),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    Padding = new Thickness(6, 2, 6, 2),
                    Tag = n,
                };
                // The current page gets the accent style when the app's resources supply one, and
                // it is disabled so it cannot be clicked.
                if (isCurrent)
                {
                    var accent = Application.Current.Resources["AccentButtonStyle"] as Style;
                    if (accent is not null) btn.Style = accent;
                    btn.IsEnabled = false;
                }
                btn.Click += OnCompactNumberedPageClick;
                PART_CompactPages.Children.Add(btn);
            }
        }

        private void RebuildCompactPageSizeCombo() => RebuildPageSizeComboFor(PART_CompactPageSizeCombo);

        private void OnCompactNumberedPageClick(object sender, RoutedEventArgs e)
        {
            // Reads the page back from Tag, where BuildCompactPages stored it as a uint, then
            // closes the compact flyout when one exists.
            if (sender is Button btn && btn.Tag is uint p)
            {
                CurrentPage = p;
                PART_CompactFlyout?.Hide();
            }
        }

        private void OnCompactPageSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            HandlePageSizeSelectionChanged(PART_CompactPageSizeCombo);
        }

        private void OnCompactJumpKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            // Enter submits, and marking the event handled stops it from reaching parent elements.
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                TryCompactJump();
                e.Handled = true;
            }
        }

        private void TryCompactJump() => TryJumpFrom(PART_CompactJumpInput, PART_CompactFlyout);

        private void RebuildOverflowPageSizeCombo() => RebuildPageSizeComboFor(PART_OverflowPageSizeCombo);

        private void OnOverflowPageSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            HandlePageSizeSelectionChanged(PART_OverflowPageSizeCombo);
        }

        private void OnOverflowJumpKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                TryOverflowJump();
                e.Handled = true;
            }
        }

        private void TryOverflowJump() => TryJumpFrom(PART_OverflowJumpInput, PART_OverflowFlyout);

        /// <summary>
        /// Parses the typed page with the current culture. Only a number from 1 to PageCount is
        /// applied, after which the box is emptied and the flyout, if any, closes. Anything else,
        /// such as "0", "abc" or "11" with 10 pages, leaves the text and the flyout as they are.
        /// </summary>
        private void TryJumpFrom(TextBox? input, Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase? flyout)
        {
            if (input is null) return;
            if (uint.TryParse(input.Text, System.Globalization.NumberStyles.Integer, CultureInfo.CurrentCulture, out uint target))
            {
                uint pageCount = PageCount;
                if (target >= 1 && target <= pageCount)
                {
                    CurrentPage = target;
                    input.Text = string.Empty;
                    flyout?.Hide();
                }
            }
        }

        /// <summary>
        /// Computes the page-number sequence for the numbered-pages region.
        /// 0 sentinel denotes an ellipsis. Output piped through by BuildNumberedPages.
        /// </summary>
        internal static IList<uint> BuildPageButtonModel(uint currentPage, uint pageCount, int maxNumbered)
        {
            var result = new List<uint>();
            if (pageCount == 0) return result;
            // Values below 5 are raised to 5, so the window half-width computed below is at least
            // 1.
            if (maxNumbered < 5) maxNumbered = 5;

            // When every page fits, the whole range is listed with no ellipsis; for example, 6
            // pages with 7 slots gives 1..6.
            if (pageCount <= (uint)maxNumbered)
            {
                for (uint p = 1; p <= pageCount; p++) result.Add(p);
                return result;
            }

            // Example with 7 slots: half = 2. Page 10 of 20 gives the window 8..12 and the output
            // 1, …, 8, 9, 10, 11, 12, …, 20.
            int half = (maxNumbered - 3) / 2; // reserve: page 1, page last, two ellipsis
            uint windowStart = currentPage > (uint)(half + 1)
                ? (uint)((int)currentPage - half)
                : 2u;
            uint windowEnd = (uint)((int)currentPage + half) < pageCount
                ? currentPage + (uint)half
                : pageCount - 1;

            uint windowSize = windowEnd - windowStart + 1;
            int windowMax = maxNumbered - 2;
            // Near an end the window is short, so it is stretched toward the middle to maxNumbered
            // - 2 pages. Page 1 of 20: window 2..3 grows to 2..6, giving 1 2 3 4 5 6 … 20. Page 20
            // of 20: window 18..19 grows to 15..19, giving 1 … 15 16 17 18 19 20.
            if ((int)windowSize < windowMax)
            {
                if (windowStart == 2u)
                    windowEnd = Math.Min(pageCount - 1, windowStart + (uint)windowMax - 1);
                else if (windowEnd == pageCount - 1)
                    windowStart = Math.Max(2u, windowEnd - (uint)windowMax + 1);
            }

            result.Add(1u);
            // A 0 is inserted only where pages are skipped between the fixed first and last
            // entries and the window.
            if (windowStart > 2u) result.Add(0u);
            for (uint p = windowStart; p <= windowEnd; p++) result.Add(p);
            if (windowEnd < pageCount - 1) result.Add(0u);
            result.Add(pageCount);
            return result;
        }

        /// <summary>
        /// Rebuilds the inline numbered buttons from scratch on every refresh. Each new button
        /// carries its page number in Tag for OnNumberedPageClick.
        /// </summary>
        private void BuildNumberedPages(uint current, uint pageCount, int maxNumbered)
        {
            PART_NumberedPages.Children.Clear();
            var model = BuildPageButtonModel(current, pageCount, maxNumbered);

            foreach (uint n in model)
            {
                if (n == 0)
                {
                    PART_NumberedPages.Children.Add(new TextBlock
                    {
                        Text = "…",
                        VerticalAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(4, 0, 4, 0),
                        FontSize = 12,
                    });
                    continue;
                }

                bool isCurrent = n == current;
                var btn = new Button
                {
                    Content = n.ToString(CultureInfo.CurrentCulture),
                    MinWidth = 32,
                    Padding = new Thickness(6, 0, 6, 0),
                    VerticalAlignment = VerticalAlignment.Center,
                    Tag = n,
                };
                if (isCurrent)
                {
                    var accent = Application.Current.Resources["AccentButtonStyle"] as Style;
                    if (accent is not null) btn.Style = accent;
                    btn.IsEnabled = false;
                }
                else
                {
                    // Strip the button chrome so background around the text matches
                    // the rest of the pager (prev/next/first/last are bare). Keeps
                    // the buttons keyboard-reachable but with no visible chrome.
                    btn.Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent);
                    btn.BorderThickness = new Thickness(0);
                }
                btn.Click += OnNumberedPageClick;
                PART_NumberedPages.Children.Add(btn);
            }
        }

        private void OnNumberedPageClick(object sender, RoutedEventArgs e)
        {
            if (sender is Button btn && btn.Tag is uint p)
            {
                CurrentPage = p;
            }
        }

        /// <summary>
        /// These handlers only write CurrentPage; the guards keep it within 1..PageCount, and the
        /// Refresh that follows updates the buttons.
        /// </summary>
        private void OnFirstClick(object sender, RoutedEventArgs e) => CurrentPage = 1;
        private void OnPrevClick(object sender, RoutedEventArgs e) { if (CurrentPage > 1) CurrentPage = CurrentPage - 1; }
        private void OnNextClick(object sender, RoutedEventArgs e) { if (CurrentPage < PageCount) CurrentPage = CurrentPage + 1; }
        private void OnLastClick(object sender, RoutedEventArgs e) { uint pc = PageCount; if (pc > 0) CurrentPage = pc; }

        private void OnPageSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            HandlePageSizeSelectionChanged(PART_PageSizeCombo);
        }

        // Shared handler for any page-size combo (inline, overflow flyout, or compact flyout).
        // They all share the user-facing semantics: "All" toggles _allSelected, otherwise
        // the numeric value updates PageSize. Page-offset remapping happens in OnPageSizeChanged.
        private void HandlePageSizeSelectionChanged(ComboBox? combo)
        {
            // Ignores selection changes raised while combos are rebuilt or reselected by code.
            if (_suppressComboEvents) return;
            // A selection cleared to nothing, where SelectedItem is null, is ignored.
            if (combo?.SelectedItem is not PageSizeItem item) return;
            if (item.IsAll)
            {
                _allSelected = true;
                ApplyAllPageSize();
                return;
            }
            bool wasAll = _allSelected;
            // Clearing the flag before writing PageSize matters; otherwise the Refresh that
            // follows would still see All mode and force PageSize back to TotalItemCount.
            _allSelected = false;
            if (item.Value != PageSize) PageSize = item.Value;
            else if (wasAll)
            {
                // Returning from "All": sync every combo back to the numeric value.
                // PageSize is unchanged so OnPageSizeChanged will not fire —
                // Refresh manually so all three combos see the new state.
                SyncAllCombos();
                Refresh();
            }
        }

        private void ApplyAllPageSize()
        {
            // PageSize must stay non-zero, so "All" is expressed as a single page
            // holding every row.
            uint effective = TotalItemCount == 0 ? 1u : TotalItemCount;
            // Example: on page 3 at size 10 with 95 rows, choosing All sets PageSize to 95, and
            // OnPageSizeChanged maps row index 20 to 20 / 95 + 1 = page 1.
            if (PageSize != effective)
            {
                PageSize = effective; // Re-enters Refresh; _allSelected stays set.
            }
            else
            {
                // PageSize already at the right value (e.g. user re-toggles) — sync every
                // combo back to the "All" item so they don't show stale selection.
                SyncAllCombos();
                Refresh();
            }
        }

        private void OnJumpKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                TryJump();
                e.Handled = true;
            }
        }

        private void TryJump()
        {
            // The inline jump box has no flyout to close.
            TryJumpFrom(PART_JumpInput, flyout: null);
        }

        /// <summary>
        /// Combo entry. The All entry carries a Value of 0 with IsAll set, so code tells it apart
        /// by the flag rather than by the value. ToString supplies the text the combo displays.
        /// </summary>
        private sealed class PageSizeItem
        {
            public PageSizeItem(uint value, bool isAll)
            {
                Value = value;
                IsAll = isAll;
            }

            public uint Value { get; }
            public bool IsAll { get; }
            public override string ToString() => IsAll ? "All" : Value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
