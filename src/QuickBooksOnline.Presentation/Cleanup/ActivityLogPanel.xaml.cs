/*
 * Displays a list of activity entries and switches between that list and an empty message,
 * depending on whether the bound collection has items. BindEntries moves the change subscription
 * from the previous collection to the new one, so only the latest collection drives updates. Each
 * change re-checks the empty state, and additions scroll the view to the bottom.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.Cleanup
{
    public sealed partial class ActivityLogPanel : UserControl
    {
        /// <summary>
        /// Held so the handler can be detached when another collection is bound; without it, an old
        /// collection would keep updating this panel.
        /// </summary>
        private INotifyCollectionChanged _trackedCollection;

        public ActivityLogPanel()
        {
            InitializeComponent();
            // Before any binding, ItemsSource is null, so the empty message shows.
            UpdateEmptyState();
        }

        public void BindEntries(ObservableCollection<ActivityEntry> entries)
        {
            if (_trackedCollection != null)
            {
                _trackedCollection.CollectionChanged -= OnEntriesChanged;
            }

            ActivityList.ItemsSource = entries;
            _trackedCollection = entries;
            entries.CollectionChanged += OnEntriesChanged;
            UpdateEmptyState();
        }

        private void ScrollToBottom()
        {
            if (ActivityList.ItemsSource is ICollection<ActivityEntry> items && items.Count > 0)
            {
                // Queued at low priority so the scroll runs later, once the added item can count
                // toward ScrollableHeight.
                ActivityScroll.DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
                {
                    ActivityScroll.ChangeView(null, ActivityScroll.ScrollableHeight, null);
                });
            }
        }

        private void ExpanderToggle_Click(object sender, RoutedEventArgs e)
        {
            // Clicks from anything other than a button tagged with an entry are ignored.
            if (sender is Button button && button.Tag is ActivityEntry entry)
            {
                entry.IsExpanded = !entry.IsExpanded;
            }
        }

        private void OnEntriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateEmptyState();
            // Only additions scroll; removals and resets just refresh visibility.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                ScrollToBottom();
            }
        }

        private void UpdateEmptyState()
        {
            var items = ActivityList.ItemsSource as ICollection<ActivityEntry>;
            bool hasItems = items != null && items.Count > 0;
            EmptyMessage.Visibility = hasItems ? Visibility.Collapsed : Visibility.Visible;
            ActivityList.Visibility = hasItems ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
