/*
 * Shows a bordered card that holds either its Body under an optional Title or, once Tabs holds
 * anything, a NavigationView strip whose selected tab supplies the content. Nothing is built until
 * the first Loaded. After that, any change to Tabs rebuilds the strip, and a tab's own Changed
 * event updates its item or the body. Selection moves between the strip, SelectedIndex and Select,
 * with two flags that stop each side from reacting to writes made by the other. In Abbreviate
 * mode, header fitting is queued on the dispatcher and tagged with a version number. It repeatedly
 * measures the row, asks TabHeaderFitSolver for a letter count and shortens the labels until no
 * item falls out of the row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Components.Cards
{
    /// <summary>
    /// A bordered panel. Give it no <see cref="Tabs"/> and it shows <see cref="Body"/> with
    /// the optional <see cref="Title"/> at the top; give it tabs and they appear in a top
    /// strip above the selected tab's content.
    /// </summary>
    [ContentProperty(Name = nameof(Body))]
    public sealed partial class SectionCard : UserControl
    {
        /// <summary>
        /// Body is only placed in BodyHost while Tabs is empty; with tabs present, the selected
        /// tab's Content takes that place.
        /// </summary>
        public static readonly DependencyProperty BodyProperty =
            DependencyProperty.Register(nameof(Body), typeof(object), typeof(SectionCard),
                new PropertyMetadata(null, OnBodyChanged));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(SectionCard),
                new PropertyMetadata(null, (d, _) => ((SectionCard)d).OnTitleChanged()));

        /// <summary>
        /// Defaults to Overflow, so labels stay in full unless Abbreviate is chosen.
        /// </summary>
        public static readonly DependencyProperty HeaderFitProperty =
            DependencyProperty.Register(nameof(HeaderFit), typeof(SectionCardHeaderFit), typeof(SectionCard),
                new PropertyMetadata(SectionCardHeaderFit.Overflow,
                    (d, _) => ((SectionCard)d).OnHeaderFitChanged()));

        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register(nameof(SelectedIndex), typeof(int), typeof(SectionCard),
                new PropertyMetadata(0, (d, _) => ((SectionCard)d).OnSelectedIndexChanged()));

        /// <summary>
        /// Set on the first Loaded; until then, property callbacks skip all UI work and OnLoaded
        /// builds the strip once.
        /// </summary>
        private bool _isBuilt;
        /// <summary>
        /// True while this code changes TabNav's items or selection itself, so
        /// TabNav_SelectionChanged ignores the events those changes raise.
        /// </summary>
        private bool _updatingStrip;
        /// <summary>
        /// Stops OnSelectedIndexChanged from acting when SyncIndex writes SelectedIndex back.
        /// </summary>
        private bool _syncingIndex;
        private SectionCardTab _selectedTab;

        // The width of an icon-only item; `null` until one has been measured in the strip.
        private double? _iconOnlyWidth;

        // Width in the strip's row not taken by its items. Learnt from the measured row and
        // raised whenever a pass still overflows, then taken out of the budget.
        private double _stripOverhead;

        // The strip's row panel inside the NavigationView template, looked up by name once.
        private FrameworkElement _topNavGrid;

        // Every abbreviation is re-derived from the measured width, not stepped from the last
        // answer, so anything that can change "what fits" must invalidate it.
        private int _fitVersion;
        private readonly ObservableCollection<SectionCardTab> _tabs = new();
        /// <summary>
        /// Tabs whose Changed event is subscribed, kept apart from _tabs so a tab already removed
        /// from _tabs can still be unsubscribed.
        /// </summary>
        private readonly List<SectionCardTab> _watched = new();
        /// <summary>
        /// Detached TextBlock reused for every text measurement.
        /// </summary>
        private readonly TextBlock _probe = new();
        /// <summary>
        /// Keyed by whether the item has an icon: the item's width beyond its label text, e.g. an
        /// item 96 wide with a label measuring 60 gives 36.
        /// </summary>
        private readonly Dictionary<bool, double> _textChrome = new();
        /// <summary>
        /// Starts as NaN, which never equals a real width, so the first SizeChanged always queues a
        /// fit.
        /// </summary>
        private double _fittedWidth = double.NaN;

        public SectionCard()
        {
            InitializeComponent();

            _tabs.CollectionChanged += OnTabsChanged;
            Loaded += OnLoaded;
            TabNav.SizeChanged += (_, e) =>
            {
                // A size change that leaves the width at the last fitted value, such as a height
                // change, queues no fit.
                if (e.NewSize.Width != _fittedWidth) ScheduleHeaderFit();
            };
        }

        public IList<SectionCardTab> Tabs => _tabs;

        public object Body
        {
            get => GetValue(BodyProperty);
            set => SetValue(BodyProperty, value);
        }

        private static void OnBodyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = (SectionCard)d;

            // With tabs present the new value is only stored; BuildTabs puts Body back once Tabs
            // is emptied.
            if (c._tabs.Count == 0) c.BodyHost.Content = e.NewValue;
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        private void OnTitleChanged()
        {
            // With tabs the title stays collapsed, as BuildTabs hides it.
            if (_isBuilt && _tabs.Count == 0) UpdateTitle();
        }

        public SectionCardHeaderFit HeaderFit
        {
            get => (SectionCardHeaderFit)GetValue(HeaderFitProperty);
            set => SetValue(HeaderFitProperty, value);
        }

        private void OnHeaderFitChanged()
        {
            if (!_isBuilt) return;
            if (HeaderFit == SectionCardHeaderFit.Abbreviate) { ScheduleHeaderFit(); return; }

            // Back to Overflow: any pending fit is stale and every label is shown in full.
            _fitVersion++;

            // Restores each full label; since the text equals the full header, ShowHeader clears
            // the tooltip.
            foreach (var (item, tab) in StripItems())
            {
                var label = tab.Header ?? string.Empty;

                ShowHeader(item, label, label);
            }
        }

        /// <summary>
        /// The active tab's position, two-way. Setting it is a way to select a tab.
        /// </summary>
        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        /// <summary>The active tab, or <c>null</c> when <see cref="Tabs"/> is empty.</summary>
        public SectionCardTab SelectedTab => _selectedTab;

        public event EventHandler SelectionChanged;

        private void OnSelectedIndexChanged()
        {
            // Before load, the value is left for BuildTabs, which clamps it when choosing the
            // first active tab.
            if (_syncingIndex || !_isBuilt) return;

            var index = SelectedIndex;
            // An out-of-range value is overwritten with the current selection's index, or -1 when
            // nothing is selected.
            if (index < 0 || index >= _tabs.Count) { SyncIndex(); return; }

            SelectInStrip(_tabs[index]);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (_isBuilt) return;

            _isBuilt = true;
            BuildTabs();
        }

        private void OnTabsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every change resubscribes all tabs, so all old subscriptions are dropped first to
            // avoid handling one event twice.
            foreach (var tab in _watched) tab.Changed -= OnTabPropertyChanged;
            _watched.Clear();

            foreach (var tab in _tabs)
            {
                tab.Changed += OnTabPropertyChanged;
                _watched.Add(tab);
            }

            // Before load only the subscriptions change; OnLoaded builds the strip.
            if (_isBuilt) BuildTabs();
        }

        private void OnTabPropertyChanged(object sender, DependencyProperty property)
        {
            if (!_isBuilt || sender is not SectionCardTab tab) return;

            // A Content change only matters for the selected tab. Any other property refreshes the
            // item's full label and icon and queues a new fit, since the item's width may change.
            if (property == SectionCardTab.ContentProperty)
            {
                if (tab == _selectedTab) BodyHost.Content = tab.Content;
            }
            else if (ItemFor(tab) is { } item)
            {
                item.Content = tab.Header ?? string.Empty;
                item.Icon = tab.Icon;
                ScheduleHeaderFit();
            }
        }

        private void BuildTabs()
        {
            _updatingStrip = true;
            try
            {
                // Detaches each tab's Icon element from the old item before the new items below
                // reuse the same element.
                foreach (var item in TabNav.MenuItems.OfType<NavigationViewItem>()) item.Icon = null;
                TabNav.MenuItems.Clear();

                // No tabs: hide the strip, show Body and Title, and clear the selection, which
                // sets SelectedIndex to -1 and raises SelectionChanged if a tab had been selected.
                if (_tabs.Count == 0)
                {
                    TabNav.Visibility = Visibility.Collapsed;
                    BodyHost.Content = Body;
                    UpdateTitle();
                    Select(null);
                    return;
                }

                TitleText.Visibility = Visibility.Collapsed;
                TabNav.Visibility = Visibility.Visible;

                // Uses the application resource if it holds a double, otherwise 14.
                var tabFontSize = ResolveFontToken("XcFontSizeTitle", 14);

                foreach (var tab in _tabs)
                {
                    TabNav.MenuItems.Add(new NavigationViewItem
                    {
                        Content = tab.Header ?? string.Empty,
                        Icon = tab.Icon,
                        Tag = tab,
                        FontSize = tabFontSize,
                    });
                }

                // Keeps the previous tab if it is still in the list; otherwise SelectedIndex is
                // clamped, e.g. 5 with three tabs picks tab 2 and -1 picks tab 0.
                var active = _selectedTab != null && _tabs.Contains(_selectedTab)
                    ? _selectedTab
                    : _tabs[Math.Clamp(SelectedIndex, 0, _tabs.Count - 1)];

                TabNav.SelectedItem = ItemFor(active);
                Select(active);
            }
            finally
            {
                _updatingStrip = false;
            }

            // Queued after the finally block, so the flag is already cleared.
            ScheduleHeaderFit();
        }

        private void UpdateTitle()
        {
            if (!string.IsNullOrEmpty(Title))
            {
                TitleText.Text = Title;
                TitleText.FontSize = ResolveFontToken("XcFontSizeTitle", 14);
                TitleText.Visibility = Visibility.Visible;
            }
            else
            {
                TitleText.Visibility = Visibility.Collapsed;
            }
        }

        private void TabNav_SelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
        {
            if (_updatingStrip) return;

            // A fit is queued on every user-driven selection change, whether or not the item
            // carried a tab.
            if (args.SelectedItem is NavigationViewItem { Tag: SectionCardTab tab }) Select(tab);

            ScheduleHeaderFit();
        }

        private void SelectInStrip(SectionCardTab tab)
        {
            _updatingStrip = true;
            try
            {
                TabNav.SelectedItem = ItemFor(tab);
            }
            finally
            {
                _updatingStrip = false;
            }

            Select(tab);
        }

        private void Select(SectionCardTab tab)
        {
            // Compared by reference; content and index are refreshed every time, but the event
            // fires only on a real change.
            var changed = tab != _selectedTab;

            _selectedTab = tab;

            // A null tab leaves BodyHost as it is; BuildTabs has already put Body there before
            // calling Select(null).
            if (tab != null) BodyHost.Content = tab.Content;

            SyncIndex();

            if (changed) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void SyncIndex()
        {
            _syncingIndex = true;
            try
            {
                // IndexOf gives -1 if the tab is no longer in the list.
                SelectedIndex = _selectedTab == null ? -1 : _tabs.IndexOf(_selectedTab);
            }
            finally
            {
                _syncingIndex = false;
            }
        }

        private void ScheduleHeaderFit()
        {
            if (!_isBuilt || HeaderFit != SectionCardHeaderFit.Abbreviate || _tabs.Count == 0) return;

            // Each schedule makes earlier queued fits stale, e.g. three calls queue versions 7, 8
            // and 9, and the fits for 7 and 8 return at once.
            var version = ++_fitVersion;

            // Low priority lets pending higher-priority work run first; with no DispatcherQueue
            // nothing is queued.
            DispatcherQueue?.TryEnqueue(DispatcherQueuePriority.Low, () => FitHeaders(version));
        }

        private void FitHeaders(int version)
        {
            if (version != _fitVersion || HeaderFit != SectionCardHeaderFit.Abbreviate) return;

            // Forces layout so ActualWidth and the item widths reflect the current state.
            TabNav.UpdateLayout();

            var available = TabNav.ActualWidth;
            var items = StripItems().ToList();

            if (available <= 0 || items.Count == 0) return;

            // Recording the width stops a later SizeChanged at this same width from queuing
            // another fit.
            _fittedWidth = available;

            // Every pass that still overflows tightens the cap and measures the whole board again.
            var cap = int.MaxValue;

            while (true)
            {
                LearnChrome(items);

                var entries = items.Select(p => Entry(p.Item1, p.Item2)).ToList();
                // The budget leaves one pixel spare, e.g. 400 available with 40 overhead gives
                // 359. The cap forces every retry to use fewer letters than the pass before.
                var letters = Math.Min(cap, TabHeaderFitSolver.LargestFittingLetters(
                    entries, text => MeasureText(items[0].Item1, text), available - _stripOverhead - 1));

                for (var i = 0; i < items.Count; i++)
                    ShowHeader(items[i].Item1, TabHeaderFitSolver.HeaderAt(entries[i], letters), entries[i].Header);

                TabNav.UpdateLayout();

                if (AnyTabOverflowed(items))
                {
                    // Re-add the items so the row is laid out afresh before judging the pass.
                    ResetStrip();
                    TabNav.UpdateLayout();
                }

                // Stops when everything fits, or when no fewer letters are left to try.
                if (letters <= 0 || !AnyTabOverflowed(items)) return;

                // Raises the overhead so the next budget falls below this pass's total, e.g.
                // available 400 and total 370 give at least 31, so the budget becomes 368.
                _stripOverhead = Math.Max(_stripOverhead,
                    available - TabHeaderFitSolver.TotalWidth(entries, text => MeasureText(items[0].Item1, text), letters) + 1);
                cap = letters - 1;
            }
        }

        // Re-adding the items makes the NavigationView lay its row out again from scratch.
        private void ResetStrip()
        {
            _updatingStrip = true;
            try
            {
                // The items are copied before Clear, and the selection is restored while the flag
                // hides the resulting events.
                var items = TabNav.MenuItems.ToList();
                var selected = TabNav.SelectedItem;

                TabNav.MenuItems.Clear();
                foreach (var item in items) TabNav.MenuItems.Add(item);

                TabNav.SelectedItem = selected;
            }
            finally
            {
                _updatingStrip = false;
            }
        }

        // Every width in the strip's row that is not an item's own.
        private void LearnChrome(List<(NavigationViewItem, SectionCardTab)> items)
        {
            var itemWidths = 0.0;

            foreach (var (item, _) in items)
            {
                // Items that are not arranged in the row have no width worth learning from.
                if (!IsInStrip(item)) continue;

                var width = item.ActualWidth + item.Margin.Left + item.Margin.Right;

                itemWidths += width;

                // A labelled item teaches the chrome for its icon/no-icon kind; an icon-only item
                // teaches the icon-only width.
                if (item.Content is string { Length: > 0 } label)
                    _textChrome[item.Icon != null] = Math.Max(0, width - MeasureText(item, label));
                else if (item.Icon != null)
                    _iconOnlyWidth = width;
            }

            // Cached once found; while the lookup fails it is retried on every call.
            _topNavGrid ??= FindNamed(TabNav, "TopNavGrid");

            // The row's width only covers the whole board when no item overflowed, so overhead is
            // learnt just then.
            if (_topNavGrid is { } row && !AnyTabOverflowed(items))
                _stripOverhead = Math.Max(0, row.DesiredSize.Width - itemWidths);
        }

        /// <summary>
        /// Depth-first search of the visual tree; returns the first element with that name, or
        /// null.
        /// </summary>
        private static FrameworkElement FindNamed(DependencyObject root, string name)
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
            {
                var child = VisualTreeHelper.GetChild(root, i);

                if (child is FrameworkElement { Name: var n } && n == name) return (FrameworkElement)child;

                if (FindNamed(child, name) is { } found) return found;
            }

            return null;
        }

        private TabHeaderFitEntry Entry(NavigationViewItem item, SectionCardTab tab)
        {
            var hasIcon = item.Icon != null;
            // Falls back to the other kind's chrome, then to 0 before anything has been measured.
            var chrome = _textChrome.TryGetValue(hasIcon, out var exact) ? exact :
                _textChrome.TryGetValue(!hasIcon, out var other) ? other : 0;

            // Before an icon-only item has been measured, its width is taken as the text chrome.
            return new TabHeaderFitEntry(tab.Header ?? string.Empty, hasIcon,
                chrome, _iconOnlyWidth ?? chrome);
        }

        private double MeasureText(NavigationViewItem item, string text)
        {
            // Copies the item's font so the probe measures the text as the item would draw it.
            _probe.FontSize = item.FontSize;
            _probe.FontFamily = item.FontFamily;
            _probe.FontWeight = item.FontWeight;
            _probe.Text = text;

            _probe.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));

            return _probe.DesiredSize.Width;
        }

        // An item with no width was not arranged in the row, so it counts as overflowed.
        private bool IsInStrip(NavigationViewItem item)
        {
            if (item.ActualWidth <= 0) return false;

            // Walks the parent chain; an item whose chain never reaches TabNav counts as
            // overflowed.
            for (DependencyObject o = item; o != null; o = VisualTreeHelper.GetParent(o))
                if (o == TabNav) return true;

            return false;
        }

        private bool AnyTabOverflowed(List<(NavigationViewItem, SectionCardTab)> items) =>
            items.Any(p => !IsInStrip(p.Item1));

        private static void ShowHeader(NavigationViewItem item, string text, string full)
        {
            // Content is only assigned when it differs, so an unchanged label causes no new
            // layout.
            if (!Equals(item.Content, text)) item.Content = text;
            // A tooltip appears only on shortened labels, while the automation name always carries
            // the full header.
            ToolTipService.SetToolTip(item, text != full ? full : null);
            AutomationProperties.SetName(item, full);
        }

        /// <summary>
        /// Only items whose Tag is a tab take part in fitting and label resets.
        /// </summary>
        private IEnumerable<(NavigationViewItem, SectionCardTab)> StripItems() =>
            TabNav.MenuItems.OfType<NavigationViewItem>()
                .Where(i => i.Tag is SectionCardTab)
                .Select(i => (i, (SectionCardTab)i.Tag));

        /// <summary>
        /// Matches by reference and returns null when no item carries the tab.
        /// </summary>
        private NavigationViewItem ItemFor(SectionCardTab tab) =>
            TabNav.MenuItems.OfType<NavigationViewItem>().FirstOrDefault(i => i.Tag == tab);

        private static double ResolveFontToken(string key, double fallback)
        {
            // Returns the fallback if the key is missing or its value is not a double.
            return Application.Current.Resources.TryGetValue(key, out var v) && v is double d ? d : fallback;
        }
    }
}
