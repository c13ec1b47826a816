/*
 * Builds the corkboard's extra toolbar controls at run time and runs the single undo toast. The
 * templates menu, photo button and snoozed-cards flyout are each inserted into ToolsPanel next to
 * an existing button, or at the end when that button is not found. Pinning from a template and
 * pinning a photo follow one path: flush pending layout, add the new card to _board.Cards, clear
 * any filters that hide it, then rebuild the tabs and render. Delete, send and arrange hand
 * OfferUndo a callback kept in _undoAction. Only one undo is pending at a time, and a newer offer
 * replaces the older one.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Services.Corkboard;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
    /// <summary>A time in the device's own zone: the clock time today, "tomorrow" and the time, or the date beyond that.</summary>
    private static string WhenText(DateTime when)
    {
        // Dates before today also fall through to the weekday-and-date form. A time on the day
        // after today reads as "tomorrow" plus the culture's short time.
        var today = DateTime.Today;
        if (when.Date == today) return when.ToString("t");
        if (when.Date == today.AddDays(1)) return "tomorrow " + when.ToString("t");
        return when.ToString("ddd MMM d");
    }

    /// <summary>
    /// Returns null both when the key is missing from the application resources and when its value
    /// is not a T.
    /// </summary>
    private static T? Resource<T>(string key) where T : class
        => Application.Current.Resources.TryGetValue(key, out var value) ? value as T : null;

    private void BuildTemplatesButton()
    {
        var flyout = new MenuFlyout { Placement = FlyoutPlacementMode.BottomEdgeAlignedLeft };
        foreach (var item in Templates)
        {
            var template = item;
            var entry = new MenuFlyoutItem { Text = template.Title };
            AutomationProperties.SetAutomationId(entry, "CorkTemplate" + template.Key);
            // A DueInDays of 1 reads "Due tomorrow". Any other value, 0 included, reads "Due in N
            // days", so 3 gives "Due in 3 days".
            ToolTipService.SetToolTip(entry, "Due " + (template.DueInDays == 1 ? "tomorrow" : $"in {template.DueInDays} days"));
            // The coloured icon is added only when the template's colour parses; otherwise the
            // entry has no icon.
            if (CorkboardUi.TryHex(template.Color, out var colour))
                entry.Icon = new FontIcon
                {
                    Glyph = "\uE91F",
                    FontFamily = new FontFamily("ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf"),
                    Foreground = CorkboardUi.Brush(colour),
                };
            entry.Click += async (_, _) => await PinTemplateAsync(template);
            flyout.Items.Add(entry);
        }
        _templatesLabel = new TextBlock { Text = "Templates", VerticalAlignment = VerticalAlignment.Center };
        var label = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        label.Children.Add(new FontIcon { Glyph = "\uE8A5", FontSize = 12, VerticalAlignment = VerticalAlignment.Center });
        label.Children.Add(_templatesLabel);
        label.Children.Add(new FontIcon { Glyph = "\uE70D", FontSize = 9, VerticalAlignment = VerticalAlignment.Center });
        _templatesButton = new Button
        {
            Content = label,
            Flyout = flyout,
            VerticalAlignment = VerticalAlignment.Center,
        };
        AutomationProperties.SetAutomationId(_templatesButton, "CorkTemplatesButton");
        AutomationProperties.SetName(_templatesButton, "Templates");
        ToolTipService.SetToolTip(_templatesButton, "Pin a ready-made card");
        // Placed just after the new-note button.
        var at = ToolsPanel.Children.IndexOf(NewNoteButton);
        // IndexOf returns -1 when NewNoteButton is not in the panel, and the button is then
        // appended at the end.
        ToolsPanel.Children.Insert(at < 0 ? ToolsPanel.Children.Count : at + 1, _templatesButton);
    }

    private async Task PinTemplateAsync(CorkboardTemplate template)
    {
        try
        {
            // Pending position changes are saved before the new card is created and added to the
            // board.
            await FlushLayoutAsync();
            // Nudge each consecutive pin down-right of the last, so repeats do not land exactly on top of one another.
            var nudge = _board!.Cards.Count % 6 * 22;
            var created = await Api.CreateCardAsync(new CorkboardCardSaveDto
            {
                Title = template.Title,
                Text = template.Text,
                Color = template.Color,
                DueDate = DateTime.Today.AddDays(template.DueInDays),
                FolderId = _tab > 0 ? _tab : 0,
                X = (int)(BoardScroller.HorizontalOffset + 40 + nudge),
                Y = (int)(BoardScroller.VerticalOffset + 40 + nudge),
            });
            _board.Cards.Add(created);
            // A tab value of -1 becomes 0, which matches the folder 0 the card was created in.
            if (_tab == -1) _tab = 0;
            // The filters are cleared before BuildTabs and Render, so the render that follows
            // already shows the new card.
            if (!VisibleCards().Any(c => c.Id == created.Id))
            {
                // A pin that cannot be seen is the worst outcome, so the filters hiding it are cleared.
                SearchBox.Text = string.Empty;
                DueThisWeekToggle.IsChecked = false;
            }
            BuildTabs();
            Render();
            // The template card is opened only after it has been drawn; a pinned photo is not
            // opened.
            await OpenCardAsync(created);
        }
        catch (Exception ex) { ShowError("The card could not be pinned", ex); }
    }

    private void BuildPhotoButton()
    {
        var button = new Button
        {
            Content = new FontIcon { Glyph = "\uE722", FontSize = 14 },
            VerticalAlignment = VerticalAlignment.Center,
        };
        AutomationProperties.SetAutomationId(button, "CorkPhotoButton");
        AutomationProperties.SetName(button, "Pin a photo");
        ToolTipService.SetToolTip(button, "Pin a photo");
        button.Click += async (_, _) => await PinPhotoAsync();
        // Just after the templates button.
        var at = _templatesButton is null ? -1 : ToolsPanel.Children.IndexOf(_templatesButton);
        ToolsPanel.Children.Insert(at < 0 ? ToolsPanel.Children.Count : at + 1, button);
    }

    private async Task PinPhotoAsync()
    {
        // Without a XamlRoot the photo dialog has nothing to attach to, so nothing happens.
        if (XamlRoot is null) return;
        try
        {
            // Any layout still in flight is written first.
            await FlushLayoutAsync();
            // Each consecutive pin a little lower and to the right, as the templates do, so two do not land on one another.
            var nudge = _board!.Cards.Count % 6 * 22;
            var pinned = await CorkboardPhotoDialog.ShowAsync(
                XamlRoot, Api, _tab > 0 ? _tab : 0,
                (int)(BoardScroller.HorizontalOffset + 40 + nudge),
                (int)(BoardScroller.VerticalOffset + 40 + nudge));
            if (pinned is null) return; // closed without one
            _board.Cards.Add(pinned);
            if (_tab == -1) _tab = 0;
            // Runs the same visibility check as template pinning, clearing the search text and the
            // due-this-week filter when the new card would be hidden.
            if (!VisibleCards().Any(c => c.Id == pinned.Id))
            {
                SearchBox.Text = string.Empty;
                DueThisWeekToggle.IsChecked = false;
            }
            BuildTabs();
            Render();
        }
        catch (Exception ex) { ShowError("The photo could not be pinned", ex); }
    }

    private void BuildSnoozedButton()
    {
        _snoozedList = new StackPanel { Spacing = 6 };
        _snoozedList.MinWidth = 280;
        _snoozedList.MaxWidth = 360;
        AutomationProperties.SetAutomationId(_snoozedList, "CorkSnoozedList");
        var flyout = new Flyout { Placement = FlyoutPlacementMode.BottomEdgeAlignedRight, Content = new ScrollViewer { Content = _snoozedList, MaxHeight = 420, VerticalScrollBarVisibility = ScrollBarVisibility.Auto } };
        // The list is rebuilt from the server each time the flyout opens, so it reflects snoozes
        // made since the last open.
        flyout.Opening += async (_, _) => await FillSnoozedAsync();

        _snoozedButton = new Button
        {
            Content = new FontIcon { Glyph = "\uE708", FontSize = 14 },
            Flyout = flyout,
            VerticalAlignment = VerticalAlignment.Center,
        };
        AutomationProperties.SetAutomationId(_snoozedButton, "CorkSnoozedButton");
        AutomationProperties.SetName(_snoozedButton, "Snoozed cards");
        ToolTipService.SetToolTip(_snoozedButton, "Snoozed cards");
        var at = ToolsPanel.Children.IndexOf(LegendButton);
        // Unlike the other buttons, this one goes before LegendButton rather than after it.
        ToolsPanel.Children.Insert(at < 0 ? ToolsPanel.Children.Count : at, _snoozedButton);
    }

    private async Task FillSnoozedAsync()
    {
        if (_snoozedList is null) return;
        // The list is cleared and its heading re-added on every fill, so repeated opens do not
        // stack rows.
        _snoozedList.Children.Clear();
        _snoozedList.Children.Add(new TextBlock { Text = "Snoozed", FontWeight = FontWeights.SemiBold });
        try
        {
            var snoozed = await Api.GetSnoozedAsync();
            if (snoozed.Count == 0)
            {
                _snoozedList.Children.Add(new TextBlock { Text = "Nothing is snoozed. Snooze a card from its menu and it comes back on its own.", TextWrapping = TextWrapping.Wrap, Opacity = .7 });
                return;
            }
            foreach (var card in snoozed) _snoozedList.Children.Add(SnoozedRow(card));
        }
        catch (Exception ex) { _snoozedList.Children.Add(new TextBlock { Text = "Could not load: " + ex.Message, TextWrapping = TextWrapping.Wrap }); }
    }

    private Grid SnoozedRow(CorkboardCardDto card)
    {
        var row = new Grid { ColumnSpacing = 8 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var colour = CorkboardUi.CardColor(card);
        row.Children.Add(new Border { Width = 14, Height = 14, Background = CorkboardUi.Brush(colour), BorderBrush = CorkboardUi.Brush(CorkboardUi.Darken(colour, 0.25)), BorderThickness = new Thickness(1), VerticalAlignment = VerticalAlignment.Center });

        var body = new StackPanel();
        // A blank or whitespace title falls back to RecordCaption, and then to "Card" when that is
        // null.
        body.Children.Add(new TextBlock { Text = string.IsNullOrWhiteSpace(card.Title) ? card.RecordCaption ?? "Card" : card.Title, TextTrimming = TextTrimming.CharacterEllipsis });
        // The "Back ..." line appears only when SnoozeUntil has a value.
        if (card.SnoozeUntil is { } until) body.Children.Add(new TextBlock { Text = "Back " + WhenText(until), FontSize = 12, Opacity = .7 });
        Grid.SetColumn(body, 1);
        row.Children.Add(body);

        var wake = new Button { Content = "Wake", VerticalAlignment = VerticalAlignment.Center };
        AutomationProperties.SetAutomationId(wake, $"CorkSnoozedWake{card.Id}");
        ToolTipService.SetToolTip(wake, "Put it back on the board now");
        wake.Click += async (_, _) =>
        {
            try
            {
                // Snoozing with a null end time is the call used to wake the card. If it throws,
                // the row stays in the list and an error is shown.
                await Api.SnoozeCardAsync(card.Id, null);
                // The row is removed at once, and the board is then reloaded so the woken card
                // reappears on it.
                _snoozedList?.Children.Remove(row);
                await ReloadAsync();
            }
            catch (Exception ex) { ShowError("The card could not be woken", ex); }
        };
        Grid.SetColumn(wake, 2);
        row.Children.Add(wake);
        return row;
    }

    private void BuildUndoToast()
    {
        _undoText = new TextBlock { Foreground = new SolidColorBrush(Colors.White), VerticalAlignment = VerticalAlignment.Center };
        AutomationProperties.SetAutomationId(_undoText, "CorkUndoText");
        var undo = new HyperlinkButton { Content = new TextBlock { Text = "Undo", FontWeight = FontWeights.SemiBold, Foreground = CorkboardUi.Brush(CorkboardUi.Hex("#9CD3FF")) }, Padding = new Thickness(6, 2, 6, 2), VerticalAlignment = VerticalAlignment.Center };
        AutomationProperties.SetAutomationId(undo, "CorkUndoButton");
        AutomationProperties.SetName(undo, "Undo");
        undo.Click += async (_, _) => await RunUndoAsync();
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 14 };
        row.Children.Add(_undoText);
        row.Children.Add(undo);
        _undoToast = new Border
        {
            Child = row,
            Background = CorkboardUi.Brush(CorkboardUi.Hex("#2B2B2B")),
            CornerRadius = new CornerRadius(6),
            Padding = new Thickness(16, 8, 10, 8),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Bottom,
            Margin = new Thickness(0, 0, 0, 28),
            Visibility = Visibility.Collapsed,
        };
        AutomationProperties.SetAutomationId(_undoToast, "CorkUndoToast");
        // Spans every row so the toast can sit at the bottom of the whole control. Max keeps the
        // span at 1 when the grid defines no rows.
        Grid.SetRowSpan(_undoToast, System.Math.Max(1, RootGrid.RowDefinitions.Count));
        // A z-index of 150 draws the toast above siblings with lower values.
        Canvas.SetZIndex(_undoToast, 150);
        RootGrid.Children.Add(_undoToast);
        // Each tick hides the toast and drops the pending undo, so an undo can only be taken while
        // the toast is showing.
        _undoTimer = new DispatcherTimer { Interval = UndoShowFor };
        _undoTimer.Tick += (_, _) => HideUndo();
    }

    private void OfferUndo(string message, string kind, Func<Task> undo)
    {
        // Before BuildUndoToast has run, offers are silently ignored.
        if (_undoToast is null || _undoText is null || _undoTimer is null) return;
        _undoText.Text = message;
        // Replaces any undo still pending, so only the latest action can be undone.
        _undoAction = undo;
        // The kind string becomes the toast's automation name, which tells the delete, send and
        // arrange toasts apart.
        AutomationProperties.SetName(_undoToast, kind);
        _undoToast.Visibility = Visibility.Visible;
        // Stopping before starting restarts the countdown, so a new offer gets the full
        // UndoShowFor interval.
        _undoTimer.Stop();
        _undoTimer.Start();
    }

    private void HideUndo()
    {
        _undoTimer?.Stop();
        _undoAction = null;
        if (_undoToast is not null) _undoToast.Visibility = Visibility.Collapsed;
    }

    private async Task RunUndoAsync()
    {
        // The callback is copied before HideUndo clears the field. A second click on Undo then
        // finds null and does nothing, so the action cannot run twice.
        var undo = _undoAction;
        HideUndo();
        if (undo is null) return;
        try { await undo(); }
        catch (Exception ex) { ShowError("That could not be undone", ex); }
    }

    private void OfferUndoDelete(CorkboardCardDto card)
    {
        // The message depends on whether the user owns the card, but the undo is the same in both
        // cases: restore, then reload.
        OfferUndo(card.IsOwner ? "Card deleted" : "Card removed from your board", "CorkUndoDelete", async () =>
        {
            await Api.RestoreCardAsync(card.Id);
            await ReloadAsync();
        });
    }

    private void OfferUndoSend(CorkboardCardDto card, string toName)
    {
        // Where the card sits now is what "undo" puts back, folder included.
        var before = new CorkboardCardLayoutDto
        {
            Id = card.Id, FolderId = card.FolderId, X = card.X,
            Y = card.Y, Width = card.Width, Height = card.Height, ZOrder = card.ZOrder,
        };
        // The undo first recalls the card, then writes back its captured position and folder, and
        // only then reloads so the board shows the restored place.
        OfferUndo("Card sent to " + toName, "CorkUndoSend", async () =>
        {
            await Api.RecallCardAsync(card.Id);
            await Api.SaveLayoutAsync([before]);
            await ReloadAsync();
        });
    }

    /// <summary>
    /// Where every card is now, so that an arrange can be undone.
    /// </summary>
    private Dictionary<int, (int X, int Y)> SnapshotPlacement()
        => _board!.Cards.ToDictionary(c => c.Id, c => (c.X, c.Y));

    /// <summary>
    /// Brings the piles in line with their top cards after an arrange and offers to put every card back.
    /// </summary>
    private void AfterAutoArrange(Dictionary<int, (int X, int Y)> before)
    {
        // The piles are aligned to the arranged positions before the undo is offered. The undo
        // itself only moves cards back.
        SyncPilesToTops();
        OfferUndo("Cards arranged", "CorkUndoArrange", async () =>
        {
            foreach (var card in _board!.Cards)
            {
                // Cards added after the snapshot are skipped. Cards whose position is unchanged
                // are not marked dirty.
                if (!before.TryGetValue(card.Id, out var place)) continue;
                if (card.X != place.X || card.Y != place.Y)
                {
                    card.X = place.X;
                    card.Y = place.Y;
                    MarkLayoutDirty(card);
                }
            }
            // All restored positions go out in a single flush before the board is redrawn.
            await FlushLayoutAsync();
            Render();
        });
    }

    private void OnBoardKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Arrow keys and N are left to text inputs and date pickers, and the board ignores keys
        // while a card detail is open.
        if (e.OriginalSource is TextBox or PasswordBox or AutoSuggestBox or CalendarDatePicker
            || _detail is not null) return;
        // Key state is read through InputKeyboardSource. Ctrl combinations are left alone; Shift moves by one instead of ten.
        if (Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control)
            .HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down)) return;
        var step = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Shift)
            .HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down) ? 1 : 10;
        switch (e.Key)
        {
            case Windows.System.VirtualKey.Left: e.Handled = true; NudgeSelected(-step, 0); break;
            case Windows.System.VirtualKey.Right: e.Handled = true; NudgeSelected(step, 0); break;
            case Windows.System.VirtualKey.Up: e.Handled = true; NudgeSelected(0, -step); break;
            case Windows.System.VirtualKey.Down: e.Handled = true; NudgeSelected(0, step); break;
            // Escape is handled only while a pile is fanned out; otherwise it is left unhandled.
            case Windows.System.VirtualKey.Escape when _fannedPile is not null:
                e.Handled = true;
                GatherPile();
                break;
            case Windows.System.VirtualKey.N:
                // N starts a new note.
                e.Handled = true;
                NewNote_Click(this, new RoutedEventArgs());
                break;
        }
    }

    /// <summary>The pet id in a card's link (its "pet=" value), or 0 when it has none.</summary>
    internal static int PetIdOf(CorkboardCardDto card)
    {
        // The search is case-insensitive, and only the first "pet=" counts.
        var at = card.Irl.IndexOf("pet=", StringComparison.OrdinalIgnoreCase);
        if (at < 0) return 0;
        // The digits right after "pet=" are parsed. "a?pet=42&b" gives "42", so 42. With no
        // digits, or a number too large for an int, TryParse fails and the result is 0.
        return int.TryParse(new string(card.Irl[(at + 4)..].TakeWhile(char.IsDigit).ToArray()), out var id) ? id : 0;
    }

    private void UpdatePetToggle()
    {
        // The flag tells PetToggle_Changed that the IsChecked change below comes from code, so it
        // does not call SetShowPetAsync.
        _settingPetToggle = true;
        PetToggle.Visibility = _board!.PetOfTheDayAvailable ? Visibility.Visible : Visibility.Collapsed;
        PetToggle.IsChecked = _board.ShowPetOfTheDay;
        _settingPetToggle = false;
        // When a fresh load brings a different pet card, the photo behind it has changed.
        var pets = _board.Cards.FirstOrDefault(c => c.Id == -1452);
        // The photo cache is cleared only when a previous link was recorded and the new one
        // differs. The first load just records the link.
        if (pets is not null && _lastPetIrl is not null && _lastPetIrl != pets.Irl) CorkboardPhotoCache.Clear();
        if (pets is not null) _lastPetIrl = pets.Irl;
    }

    private async void PetToggle_Changed(object sender, RoutedEventArgs e)
    {
        // Changes made while the toggle is being set from the board, or before the first load, are
        // ignored.
        if (_settingPetToggle || !_hasLoaded) return;
        await SetShowPetAsync(PetToggle.IsChecked == true);
    }
}
