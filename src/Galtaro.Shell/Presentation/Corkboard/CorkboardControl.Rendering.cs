/*
 * Loads the corkboard from the server and builds its screen: folder tabs, the pinned cards and the
 * empty-state text. ReloadAsync first flushes any held-back layout, then fetches the board and
 * moves cards of vanished folders to My board. It then calls BuildTabs and Render, which both read
 * the shared _board and the selected tab key _tab (0 for My board, a folder id above 0, -1 for
 * Done). Render draws cards on a free canvas or, below the narrow width, as a single stack, and
 * _isNarrow decides which one. Folder create, rename and delete update _board in place after the
 * server call and redraw, with no full reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.System;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Shell.Presentation.Corkboard
{
    /// <summary>
    /// A task board: folders as tabs, cards pinned to a corkboard, dragged to
    /// move and resized with the corner grip. On a narrow screen it becomes a
    /// stack of cards.
    /// </summary>
    public sealed partial class CorkboardControl : UserControl
    {
        /// <summary>Push everything to the server, then rebuild from it.</summary>
        public async Task ReloadAsync()
        {
            // ReloadAsync can be re-entered. Capture our own version and act
            // only while it is still the newest: an older load finishing after
            // a newer one must not be allowed to land afterwards.
            var version = ++_loadVersion;
            // The spinner shows only on the first load; later reloads keep the old board on screen
            // until the new one arrives.
            Spinner.IsActive = !_hasLoaded;

            try
            {
                CorkboardDto board;

                try
                {
                    // A move that is still held back must reach the server
                    // before we ask it what the board looks like.
                    await FlushLayoutAsync();

                    board = await LoadBoardAsync();

                    // Checked after both awaits, since another ReloadAsync may have bumped
                    // _loadVersion while this one was waiting.
                    if (version != _loadVersion)
                    {
                        return; // a newer reload owns the UI now
                    }

                    // Example: folders {3, 7} and a card with FolderId 5 give that card FolderId
                    // 0. FolderId 0 is skipped by the filter because it already means My board.
                    var knownFolders = board.Folders.Select(f => f.Id).ToHashSet();

                    // Cards whose folder no longer exists fall back to My board.
                    foreach (var card in board.Cards.Where(c => c.FolderId != 0 && !knownFolders.Contains(c.FolderId)))
                    {
                        card.FolderId = 0;
                    }

                    // The board is swapped in only after the orphan cards are fixed, so every
                    // later read of _board sees folder ids that exist.
                    _board = board;
                    _hasLoaded = true;
                    UpdateJokesToggle();

                    // Only a folder tab can vanish; My board (0) and Done (-1) are fixed keys and
                    // are never reset here.
                    if (_tab > 0 && !knownFolders.Contains(_tab))
                    {
                        _tab = 0;
                    }

                    ErrorBar.IsOpen = false;
                    BuildTabs();
                    Render();
                }
                catch (Exception ex)
                {
                    // A failure from a reload that has since been superseded is dropped without
                    // showing an error.
                    if (version == _loadVersion)
                    {
                        ShowError("The Corkboard could not be loaded", ex);
                    }

                    // The finally block still runs after this return, so the spinner rule below
                    // also covers failed loads.
                    return;
                }
            }
            finally
            {
                // Only the newest reload is allowed to hide the spinner.
                if (version == _loadVersion)
                {
                    Spinner.IsActive = false;
                }
            }
        }

        private void ShowError(string what, Exception ex)
        {
            // The message shown is the caller's phrase plus the exception text, e.g. "The folder
            // could not be added: <exception message>".
            ErrorBar.Message = $"{what}: {ex.Message}";
            ErrorBar.IsOpen = true;
        }

        // ---------------------------------------------------------- size mode

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A width of 0, seen before the control is measured, counts as wide, so the board does
            // not flip into stacked mode before its first layout.
            var narrow = e.NewSize.Width > 0 && e.NewSize.Width < CorkboardUi.NarrowThreshold;
            // Only crossing the threshold rebuilds the view; ordinary resizes within one mode do
            // nothing here.
            if (narrow == _isNarrow)
            {
                return;
            }

            _isNarrow = narrow;
            ApplyLayoutMode();

            // Render is skipped until a load has succeeded, because it works from _board.
            if (_hasLoaded)
            {
                Render();
            }
        }

        private void ApplyLayoutMode()
        {
            BoardScroller.Visibility = _isNarrow ? Visibility.Collapsed : Visibility.Visible;
            StackScroller.Visibility = _isNarrow ? Visibility.Visible : Visibility.Collapsed;

            // On a narrow screen the tools move to a second row below the tabs.
            var tools = ToolsPanel;
            // Wide mode puts the tools in row 0 beside the tabs. Narrow mode puts them in row 1,
            // column 0, spanning two columns.
            Grid.SetRow(tools, _isNarrow ? 1 : 0);
            Grid.SetColumn(tools, _isNarrow ? 0 : 1);
            Grid.SetColumnSpan(tools, _isNarrow ? 2 : 1);

            AutoArrangeButton.Visibility = _isNarrow ? Visibility.Collapsed : Visibility.Visible;
            NewNoteLabel.Visibility = _isNarrow ? Visibility.Collapsed : Visibility.Visible;
            SearchBox.Width = _isNarrow ? 130 : 190;
        }

        // -------------------------------------------------------------- tabs

        private void BuildTabs()
        {
            // Every tab is rebuilt from scratch, so _tabButtons is emptied to match the panel
            // before the buttons are added again.
            TabsPanel.Children.Clear();
            _tabButtons.Clear();
            RefreshBadge();

            AddTab(0, "My board");

            // Only ids above 0 become folder tabs, so no folder can clash with the fixed keys 0
            // and -1.
            foreach (var folder in _board.Folders.Where(f => f.Id > 0))
            {
                AddTab(folder.Id, folder.Name);
            }

            AddTab(-1, "Done");
        }

        private void AddTab(int key, string name)
        {
            // Done counts every done card in any folder. Every other tab counts all cards with
            // that FolderId, whether done or not.
            var count = key switch
            {
                -1 => _board.Cards.Count(c => c.IsDone),
                _ => _board.Cards.Count(c => c.FolderId == key),
            };

            // Selection is fixed at build time, which is why a change of _tab needs BuildTabs to
            // run again.
            var selected = key == _tab;

            // Name and card count side by side.
            var inner = new StackPanel { Orientation = Microsoft.UI.Xaml.Controls.Orientation.Horizontal, Spacing = 6 };
            inner.Children.Add(new TextBlock
            {
                Text = name,
                FontWeight = selected ? FontWeights.SemiBold : FontWeights.Normal,
                VerticalAlignment = VerticalAlignment.Center,
            });
            inner.Children.Add(new TextBlock
            {
                Text = count.ToString(),
                FontSize = 11,
                Opacity = 0.65,
                VerticalAlignment = VerticalAlignment.Center,
            });

            // The selected tab wears an accent-coloured underline rather than a
            // tinted block of chrome.
            var underline = new Border
            {
                Height = 2,
                Margin = new Thickness(0, 3, 0, 0),
                Background = AccentBrush(),
                Opacity = selected ? 1d : 0d,
            };

            // Each tab carries an underline, transparent unless it is selected, so every tab stays
            // the same height when the selection moves.
            var content = new StackPanel();
            content.Children.Add(inner);
            content.Children.Add(underline);

            var button = new Button
            {
                Content = content,
                Padding = new Thickness(10, 5, 10, 2),
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                BorderThickness = new Thickness(0),
                VerticalAlignment = VerticalAlignment.Center,
            };

            // Automation ids follow the key, e.g. CorkTab12 for folder 12, and CorkTabDone for -1.
            AutomationProperties.SetAutomationId(button, key == -1 ? "CorkTabDone" : $"CorkTab{key}");
            AutomationProperties.SetName(button, name);

            ToolTipService.SetToolTip(button, key == -1
                ? "Cards you have finished. Drag a card here to mark it done."
                : "Drag a card here to move it to this folder.");

            // The lambda captures this tab's key, so each button selects its own tab.
            button.Click += (_, _) => SelectTab(key);

            // Folder management only lives on the owner's own board.
            if (key > 0 && !IsViewingOther)
            {
                // The menu is built only for real folders (key above 0) while not viewing another
                // board.
                var menu = new MenuFlyout();

                var rename = new MenuFlyoutItem { Text = "Rename" };
                // The name captured here is the name at build time. It is current because a rename
                // calls BuildTabs again.
                rename.Click += (_, _) => ShowFolderNameFlyout(button, name, n => RenameFolderAsync(key, n));
                menu.Items.Add(rename);

                var delete = new MenuFlyoutItem { Text = "Delete folder" };
                ToolTipService.SetToolTip(delete, "Its cards move back to My board.");
                // An async void handler; DeleteFolderAsync catches its own errors and shows them
                // in the error bar.
                delete.Click += async (_, _) => await DeleteFolderAsync(key);
                menu.Items.Add(delete);

                button.ContextFlyout = menu;
            }

            // Buttons are indexed by tab key, so a later duplicate key would replace the earlier
            // entry.
            _tabButtons[key] = button;
            TabsPanel.Children.Add(button);
        }

        private Brush AccentBrush()
        {
            // Uses the app's accent brush when the resource exists and is a Brush; otherwise it
            // falls back to a new brush in CorkboardUi.InkGaltaroBlue.
            return Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("GaltaroSelectionAccentBrush", out var brush)
                ? (brush as Brush) ?? new SolidColorBrush(CorkboardUi.InkGaltaroBlue)
                : new SolidColorBrush(CorkboardUi.InkGaltaroBlue);
        }

        private void SelectTab(int key)
        {
            // Clicking the tab that is already selected does nothing, so there is no rebuild.
            if (_tab == key)
            {
                return;
            }

            _tab = key;
            BuildTabs();
            Render();
        }

        // ----------------------------------------------------------- folders

        private void AddFolderBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key != VirtualKey.Enter)
            {
                return;
            }

            // Marked handled so Enter does not go on to other handlers, then routed through the
            // same path as the confirm button.
            e.Handled = true;
            AddFolderConfirm_Click(sender, e);
        }

        private async void AddFolderConfirm_Click(object sender, RoutedEventArgs e)
        {
            // A blank or whitespace-only name is ignored and leaves the flyout open.
            var name = AddFolderBox.Text.Trim();
            if (name.Length == 0)
            {
                return;
            }

            // The flyout is hidden and the box cleared before the server call. If the call fails,
            // the typed name is gone and only the error bar remains.
            AddFolderFlyout.Hide();
            AddFolderBox.Text = string.Empty;

            try
            {
                var folder = await Api.CreateFolderAsync(new CorkboardFolderDto { Name = name });
                // The new folder is appended locally and selected, which avoids a full reload.
                _board.Folders.Add(folder);
                _tab = folder.Id;
                BuildTabs();
                Render();
            }
            catch (Exception ex)
            {
                ShowError("The folder could not be added", ex);
            }
        }

        private static void ShowFolderNameFlyout(FrameworkElement anchor, string current, Func<string, Task> apply)
        {
            // MaxLength caps the new name at 50 characters.
            var box = new TextBox { Text = current, MaxLength = 50, Width = 220 };

            var confirm = new Button { Content = "Rename", HorizontalAlignment = HorizontalAlignment.Right };
            // The accent style is used only if the app defines it as a Style; otherwise the
            // default button look stays.
            if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("AccentButtonStyle", out var style)
                && style is Style accent)
            {
                confirm.Style = accent;
            }

            var panel = new StackPanel { Spacing = 8 };
            panel.Children.Add(box);
            panel.Children.Add(confirm);

            var flyout = new Flyout { Content = panel, Placement = FlyoutPlacementMode.Bottom };

            // The button and the Enter key share the same rules: trim, ignore blank, hide, then
            // apply.
            confirm.Click += async (_, _) =>
            {
                var name = box.Text.Trim();
                if (name.Length == 0)
                {
                    return;
                }

                // The flyout closes before apply is awaited, so a slow or failing save does not
                // keep it open.
                flyout.Hide();
                await apply(name);
            };

            box.KeyDown += async (_, e) =>
            {
                if (e.Key != VirtualKey.Enter)
                {
                    return;
                }

                e.Handled = true;
                var name = box.Text.Trim();
                if (name.Length == 0)
                {
                    return;
                }

                flyout.Hide();
                await apply(name);
            };

            flyout.ShowAt(anchor);
        }

        private async Task RenameFolderAsync(int folderId, string name)
        {
            try
            {
                // The local folder takes the name the server returns, not the typed one.
                var saved = await Api.UpdateFolderAsync(folderId, new CorkboardFolderDto { Id = folderId, Name = name });
                var folder = _board.Folders.FirstOrDefault(f => f.Id == folderId);
                if (folder != null)
                {
                    folder.Name = saved.Name;
                }

                // Only the tabs are rebuilt, since a rename changes no card.
                BuildTabs();
            }
            catch (Exception ex)
            {
                ShowError("The folder could not be renamed", ex);
            }
        }

        private async Task DeleteFolderAsync(int folderId)
        {
            try
            {
                // Held-back layout changes are sent before the folder is removed.
                await FlushLayoutAsync();

                await Api.DeleteFolderAsync(folderId);

                _board.Folders.RemoveAll(f => f.Id == folderId);

                // Mirrors locally what the Delete tooltip promises: the folder's cards return to
                // My board.
                foreach (var card in _board.Cards.Where(c => c.FolderId == folderId))
                {
                    card.FolderId = 0;
                }

                if (_tab == folderId)
                {
                    _tab = 0;
                }

                BuildTabs();
                Render();
            }
            catch (Exception ex)
            {
                ShowError("The folder could not be deleted", ex);
            }
        }

        // ----------------------------------------------------------- render

        private IEnumerable<CorkboardCardDto> VisibleCards() =>
            _board.Cards.Where(c => _tab switch
            {
                -1 => c.IsDone,
                0 => c.FolderId == 0 && !c.IsDone,
                _ => c.FolderId == _tab && !c.IsDone,
            });

        // --------------------------------------------------------- filtering

        private bool IsFiltering =>
            SearchBox.Text.Trim().Length > 0
            || DueThisWeekToggle.IsChecked == true;

        /// <summary>
        /// Text matching is case-insensitive over title, text, record caption and author. For
        /// example, "pay" matches a title "Payroll". Null fields count as no match.
        /// </summary>
        private bool MatchesFilter(CorkboardCardDto c)
        {
            var term = SearchBox.Text.Trim();
            var matchesText = term.Length == 0
                || c.Title.Contains(term, StringComparison.OrdinalIgnoreCase)
                || c.Text?.Contains(term, StringComparison.OrdinalIgnoreCase) == true
                || c.RecordCaption?.Contains(term, StringComparison.OrdinalIgnoreCase) == true
                || c.AuthorName?.Contains(term, StringComparison.OrdinalIgnoreCase) == true;

            // Both filters must pass. With the due toggle on, a card must also be due this week.
            return matchesText
                && (DueThisWeekToggle.IsChecked != true || CorkboardUi.IsDueThisWeek(c));
        }

        /// <summary>
        /// Cards that fail the filter stay on the board, dimmed to FilteredOutOpacity, so positions
        /// and piles do not shift.
        /// </summary>
        private double RestingOpacity(CorkboardCardDto card)
            => MatchesFilter(card) ? 1d : FilteredOutOpacity;

        private void Render()
        {
            // Every view is thrown away. _views and pointer state are cleared with them, so no
            // drag can keep pointing at an old view.
            CardCanvas.Children.Clear();
            StackHost.Children.Clear();
            _views.Clear();
            ResetPointerState();

            // Cards are taken for the current tab, passed through PileUp, and then positioned.
            var cards = PileUp(VisibleCards().ToList());

            // BoardScroller's width is used even in narrow mode, where it only decides where new
            // cards land.
            PlaceUnplacedCards(cards, BoardScroller.ActualWidth);

            if (_isNarrow)
            {
                // Top to bottom, then left to right: the order the board reads in.
                foreach (var card in cards.OrderBy(c => c.Y).ThenBy(c => c.X))
                {
                    // Stacked views react to taps only, not to dragging or the grip.
                    var sized = CreateView(card, stacked: true);
                    sized.Opacity = RestingOpacity(card);
                    StackHost.Children.Add(sized);
                }
            }
            else
            {
                foreach (var card in cards)
                {
                    var cardView = CreateView(card, stacked: false);
                    cardView.Opacity = RestingOpacity(card);

                    // Canvas position comes straight from the card's saved X and Y, and its
                    // stacking from ZOrder.
                    Canvas.SetLeft(cardView, card.X);
                    Canvas.SetTop(cardView, card.Y);
                    Canvas.SetZIndex(cardView, card.ZOrder);

                    CardCanvas.Children.Add(cardView);
                }

                DecoratePiles();

                // The surface must grow to take in every card that stands on it.
                UpdateSurfaceSize();
            }

            var filtering = IsFiltering;
            // The board has cards, a filter is active, and none of them passes it.
            var filteredEmpty = cards.Count > 0 && filtering && !cards.Any(MatchesFilter);

            // The empty text stays hidden before the first successful load.
            EmptyText.Visibility = (cards.Count == 0 || filteredEmpty) && _hasLoaded
                ? Visibility.Visible
                : Visibility.Collapsed;

            // When cards do show, the text is left as it was; it is collapsed then anyway.
            if (filteredEmpty)
            {
                EmptyText.Text = "No cards match.";
            }
            else if (cards.Count == 0)
            {
                EmptyText.Text = _tab == -1
                    ? "Nothing done yet. Mark a card done and it lands here."
                    : "Nothing pinned here yet. Use New note, or pin a card from a customer, order or event.";
            }
        }

        /// <summary>
        /// Cards still at X = Y = 0 have never been placed. They are fanned out
        /// 34 x 28 a step from the visible top-left corner of the board and
        /// brought in front of every card already on it.
        /// </summary>
        private void PlaceUnplacedCards(List<CorkboardCardDto> cards, double boardWidth)
        {
            // The scroll offsets are passed on so fresh cards land in the visible part of the
            // board, not at its origin.
            var placedNow = PlaceUnplacedCards(
                cards, boardWidth,
                BoardScroller.HorizontalOffset, BoardScroller.VerticalOffset);

            // Stacked mode still moves fresh cards in memory but marks nothing for saving.
            if (_isNarrow)
            {
                return; // the stacked mode has no saved positions to keep
            }

            // Cards the server already knows get their new position saved.
            foreach (var card in placedNow.Where(c => c.Id > 0))
            {
                // Only cards with an id above 0 are marked; cards with an id of 0 or below keep
                // their new position only in memory.
                MarkLayoutDirty(card);
            }
        }

        /// <param name="left">The board's horizontal scroll offset, so new cards land in view.</param>
        /// <param name="top">The board's vertical scroll offset, as <paramref name="left" />.</param>
        private static List<CorkboardCardDto> PlaceUnplacedCards(
            List<CorkboardCardDto> cards, double boardWidth, double left, double top)
        {
            // This id is matched only while that card is still at the origin; once placed, it is
            // treated like any other card.
            var corkwood = cards.FirstOrDefault(c => c.Id == -1446 && c.X == 0 && c.Y == 0);

            if (corkwood != null)
            {
                // The board's own card goes to the top-right corner, in front of the rest.
                corkwood.X = (int)Math.Max(ArrangeMargin, boardWidth - 172 - 60);
                corkwood.Y = (int)ArrangeMargin;
                corkwood.ZOrder = cards.Count == 0 ? 1 : cards.Max(c => c.ZOrder) + 1;
            }

            // Found after the step above, so the card just moved is no longer counted as fresh.
            var fresh = cards.Where(c => c.X == 0 && c.Y == 0).ToList();

            if (fresh.Count == 0)
            {
                return fresh;
            }

            // The list cannot be empty here, since fresh came from it. New cards are ranked above
            // the highest ZOrder present.
            var front = cards.Max(c => c.ZOrder);
            var step = 0;

            foreach (var card in fresh)
            {
                // Example: with both offsets at 0, the third fresh card (step 2) lands at
                // ArrangeMargin + 40 + 68 across and ArrangeMargin + 40 + 56 down.
                card.X = (int)(left + ArrangeMargin + 40 + (step * 34));
                card.Y = (int)(top + ArrangeMargin + 40 + (step * 28));
                // Only cards below the front are raised. With front 5 and two fresh cards at
                // ZOrder 0, they become 6 and 7.
                if (card.ZOrder < front)
                {
                    card.ZOrder = ++front;
                }

                step++;
            }

            return fresh;
        }

        private CorkboardCardView CreateView(CorkboardCardDto card, bool stacked)
        {
            // Menu and checklist events are wired in both modes; pointer handling depends on the
            // mode.
            var view = new CorkboardCardView(card, stacked);
            view.MenuRequested += ShowCardMenu;
            view.ChecklistToggled += OnChecklistToggled;

            if (stacked)
            {
                view.Tapped += new TappedEventHandler(Card_Tapped);
            }
            else
            {
                view.PointerPressed += new PointerEventHandler(Card_PointerPressed);
                view.PointerMoved += new PointerEventHandler(Card_PointerMoved);
                view.PointerReleased += new PointerEventHandler(Card_PointerReleased);
                view.PointerCanceled += new PointerEventHandler(Card_PointerCanceled);
                // Losing capture is handled like a cancel, so a drag cannot be left half-finished.
                view.PointerCaptureLost += new PointerEventHandler(Card_PointerCanceled);

                // The grip's Tag holds its card view, so the grip handlers can find which card is
                // being resized.
                view.Grip.Tag = view;
                view.Grip.PointerPressed += new PointerEventHandler(Grip_PointerPressed);
                view.Grip.PointerMoved += new PointerEventHandler(Grip_PointerMoved);
                view.Grip.PointerReleased += new PointerEventHandler(Grip_PointerReleased);
                view.Grip.PointerCanceled += new PointerEventHandler(Grip_PointerCanceled);
                view.Grip.PointerCaptureLost += new PointerEventHandler(Grip_PointerCanceled);

                // A card that changes size may change how large the surface must be.
                view.SizeChanged += (_, _) => UpdateSurfaceSize();
            }

            // Views are indexed by card id; a duplicate id would replace the earlier view.
            _views[card.Id] = view;
            return view;
        }

        /// <summary>
        /// A resize of the scroller can change how large the surface must be to fill it.
        /// </summary>
        private void BoardScroller_SizeChanged(object sender, SizeChangedEventArgs e) => UpdateSurfaceSize();
    }
}
