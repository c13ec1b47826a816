/*
 * Handles the card window's body editing, change tracking, saving, notes and board actions. The
 * body lives in _text: either rendered by RenderBody, with checklist rows built here, or edited
 * raw in BodyBox, and each edit path writes back into _text and calls RecomputeDirty. That
 * compares Signature() with _baseline to drive the action bar. SaveAsync, AddNoteAsync and the
 * action handlers share the _busy flag, which SetBusy uses to disable controls while a call is in
 * flight. Hub change events are filtered to this card and marshalled to the UI thread, and a
 * version counter drops stale refresh results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.UI.Text;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// The card window, opened over the board. The body is shown in a handwriting view and tapping it
/// flips into an editable text box in place, where a [ ] / [x] line reads as a checkbox you can tap
/// to toggle. Send, Share, Done and the ⋯ sit on the action bar. Edits save on Save, or before
/// Send/Done.
/// </summary>
public sealed partial class CorkboardCardDetail : UserControl
{
    // ── A line of the card body, drawn like a checkbox ─────────────────────────────

    private Grid BuildChecklistRow(int lineIndex, bool done, string label, Brush ink)
    {
        // A transparent brush, unlike a null background, makes the whole row hit-testable, so a
        // tap anywhere on it reaches the Tapped handler.
        var row = new Grid { ColumnSpacing = 9, Background = new SolidColorBrush(Colors.Transparent), Padding = new Thickness(0, 1, 0, 1) };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // The check glyph is only added when the line is done; an unchecked line is an empty
        // bordered square.
        var box = new Border
        {
            Width = 19,
            Height = 19,
            BorderBrush = ink,
            BorderThickness = new Thickness(1.6),
            CornerRadius = new CornerRadius(3),
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(0, 6, 0, 0),
            Child = done
                ? new FontIcon { Glyph = "\uE73E", FontSize = 13, FontFamily = _symbols, Foreground = ink }
                : null,
        };
        row.Children.Add(box);

        var text = new TextBlock
        {
            Text = label,
            FontFamily = _handwriting,
            FontSize = 24,
            Foreground = ink,
            Opacity = done ? 0.6 : 1,
            TextDecorations = done ? TextDecorations.Strikethrough : TextDecorations.None,
            TextWrapping = TextWrapping.Wrap,
        };
        Grid.SetColumn(text, 1);
        row.Children.Add(text);

        // The automation id comes from the line index, so ids shift when lines above are added or
        // removed.
        AutomationProperties.SetAutomationId(row, $"CorkDetailCheck{lineIndex}");
        AutomationProperties.SetName(row, (done ? "Checked: " : "Unchecked: ") + label);
        // Only the owner gets a tap handler; for anyone else the rows are read-only.
        if (_card.IsOwner)
        {
            row.Tapped += (_, e) =>
            {
                // Marking the tap handled keeps it from bubbling to BodyView_Tapped, which would
                // otherwise flip the body into edit mode.
                e.Handled = true;
                // The toggle rewrites _text by line index, and RenderBody rebuilds every row, so
                // this row object is discarded afterwards.
                _text = CorkboardUi.ToggleChecklistLine(_text, lineIndex);
                RenderBody();
                RecomputeDirty();
            };
        }
        return row;
    }

    // ── The body view ⇄ the editable body ────────────────────────────────────────

    private void ShowBodyView()
    {
        BodyBox.Visibility = Visibility.Collapsed;
        BodyView.Visibility = Visibility.Visible;
        EditTextButton.Visibility = Visibility.Visible;
        RenderBody();
    }

    private void BodyView_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // For non-owners the tap is left unhandled and the view stays read-only.
        if (!_card.IsOwner) return;
        e.Handled = true;
        EditBody();
    }

    private void EditText_Click(object sender, RoutedEventArgs e) => EditBody();

    private void EditBody()
    {
        // Editing is refused while a save or note call is running.
        if (!_card.IsOwner || _busy) return;
        // _applying is set around the programmatic assignment so BodyBox_TextChanged and
        // RecomputeDirty return early if they run during it.
        _applying = true;
        BodyBox.Text = _text.Replace("\n", "\r"); // TextBox multiline wants CR line breaks
        _applying = false;
        BodyView.Visibility = Visibility.Collapsed;
        EditTextButton.Visibility = Visibility.Collapsed;
        BodyBox.Visibility = Visibility.Visible;
        // Focus and caret placement are queued so they run after the visibility change has been
        // processed; the caret goes to the end of the text.
        DispatcherQueue.TryEnqueue(() =>
        {
            BodyBox.Focus(FocusState.Programmatic);
            BodyBox.SelectionStart = BodyBox.Text.Length;
        });
    }

    private void BodyBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_applying) return;
        // _text follows every keystroke, untrimmed, so the dirty state updates live; trimming
        // waits for CommitBodyBox.
        _text = Normalize(BodyBox.Text);
        RecomputeDirty();
    }

    private void BodyBox_LostFocus(object sender, RoutedEventArgs e) => CommitBodyBox();

    private void CommitBodyBox()
    {
        // In view mode this is a no-op, so SaveAsync, AddChecklist_Click and SaveBeforeActionAsync
        // can call it unconditionally.
        if (BodyBox.Visibility != Visibility.Visible) return;
        // TrimEnd drops trailing spaces and blank lines when leaving the editor.
        _text = Normalize(BodyBox.Text).TrimEnd();
        ShowBodyView();
        RecomputeDirty();
    }

    private void AddChecklist_Click(object sender, RoutedEventArgs e)
    {
        if (!_card.IsOwner) return;
        CommitBodyBox();
        // An empty body becomes "[ ] "; "milk\n\n" becomes "milk\n[ ] ". EditBody then opens the
        // box with the caret after the new item.
        _text = _text.Length == 0 ? "[ ] " : _text.TrimEnd('\n') + "\n[ ] ";
        EditBody();
        RecomputeDirty();
    }

    // ── Dirty / save ──────────────────────────────────────────────────────────────

    private string Signature() =>
        string.Join("|", TitleBox.Text.Trim(), _text.TrimEnd(), DuePicker.Date?.Date.ToString("yyyy-MM-dd") ?? string.Empty);

    /// <summary>
    /// Non-owners are never dirty. The baseline comparison uses trimmed title, body without
    /// trailing whitespace and the due date as yyyy-MM-dd or empty, joined by '|', for example
    /// "Shop|milk|".
    /// </summary>
    public bool IsDirty => _card.IsOwner && Signature() != _baseline;

    /// <summary>
    /// A card is savable when either the title or the body has non-blank text; both empty blocks
    /// saving.
    /// </summary>
    private bool CanSave => TitleBox.Text.Trim().Length > 0 || _text.Trim().Length > 0;

    private void RecomputeDirty()
    {
        if (_applying) return;
        // The dirty indicator is suppressed while busy.
        ActionBar.IsDirty = IsDirty && !_busy;
        ActionBar.CanSave = CanSave;
    }

    private void TitleBox_TextChanged(object sender, TextChangedEventArgs e) => RecomputeDirty();

    private void DuePicker_DateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // The clear-due button shows only for the owner and only when a date is set.
        ClearDueButton.Visibility = _card.IsOwner && DuePicker.Date.HasValue ? Visibility.Visible : Visibility.Collapsed;
        RecomputeDirty();
    }

    /// <summary>
    /// Setting Date to null raises DateChanged, which hides this button and recomputes dirty.
    /// </summary>
    private void ClearDue_Click(object sender, RoutedEventArgs e) => DuePicker.Date = null;

    private async void ActionBar_SaveRequested(object sender, EventArgs e) => await SaveAsync();

    public async Task<bool> SaveAsync()
    {
        // Committing first folds text still in the open editor into _text and closes the editor.
        CommitBodyBox();
        // Nothing changed counts as success with no call; unsavable or busy returns false.
        if (!IsDirty) return true;
        if (!CanSave || _busy) return false;
        SetBusy(true);
        ErrorBar.IsOpen = false;
        try
        {
            // Fields this window doesn't edit are copied from _card so the update keeps them; a
            // blank body is sent as null, otherwise with trailing whitespace trimmed.
            CorkboardCardDto updated = await _api.UpdateCardAsync(
                _card.Id,
                new CorkboardCardSaveDto
                {
                    Title = TitleBox.Text.Trim(),
                    Text = _text.Trim().Length == 0 ? null : _text.TrimEnd(),
                    Irl = _card.Irl,
                    FolderId = _card.FolderId,
                    DueDate = DuePicker.Date?.Date,
                    Color = _card.Color,
                    X = _card.X,
                    Y = _card.Y,
                    Width = _card.Width,
                    Height = _card.Height,
                });
            // The server's copy replaces _card before the view is refreshed and the board is told
            // about the saved card.
            _card = updated;
            ApplyCard(showCreated: true);
            _board.OnDetailSaved(updated);
            return true;
        }
        catch (Exception ex)
        {
            ShowError("The card could not be saved", ex);
            return false;
        }
        finally
        {
            // Runs on success and failure alike, re-enabling the buttons.
            SetBusy(false);
        }
    }

    private void SetBusy(bool busy)
    {
        _busy = busy;
        SendButton.IsEnabled = !busy;
        ShareButton.IsEnabled = !busy;
        DoneButton.IsEnabled = !busy;
        MenuButton.IsEnabled = !busy;
        RecomputeDirty();
        UpdateAddNote();
    }

    private void ShowError(string what, Exception ex)
    {
        // The caption is followed by the exception message in the error bar.
        ErrorBar.Message = what + ": " + ex.Message;
        ErrorBar.IsOpen = true;
    }

    // ── Notes (notes conversation) ────────────────────────────────────────────────

    private void RenderNotes()
    {
        NotesPanel.Children.Clear();
        // 0 notes shows "Notes", 1 shows "1 note", 3 shows "3 notes".
        NotesHeader.Text = _notes.Count == 0 ? "Notes" :
            _notes.Count == 1 ? "1 note" : $"{_notes.Count} notes";
        if (_notes.Count == 0)
        {
            var NoYetMuted = CorkboardUi.Brush(CorkboardUi.Hex("#5A5A5A"));
            NotesPanel.Children.Add(new TextBlock { Text = "No notes yet.", FontSize = 12, Foreground = NoYetMuted });
            return;
        }

        var muted = CorkboardUi.Brush(CorkboardUi.Hex("#5A5A5A"));
        // Notes are ordered by creation time, with Id breaking ties so equal times keep a stable
        // order.
        foreach (CorkboardNoteDto note in _notes.OrderBy(n => n.CreateTime).ThenBy(n => n.Id))
        {
            // Your own notes are drawn in graphite, others' in blue.
            Brush ink = CorkboardUi.Brush(note.IsMine ? CorkboardUi.InkGraphite : CorkboardUi.InkBlue);

            var row = new StackPanel { Spacing = 0 };
            row.Children.Add(new TextBlock
            {
                Text = note.Text,
                FontFamily = _handwriting,
                FontSize = 22,
                Foreground = ink,
                TextWrapping = TextWrapping.Wrap,
            });
            row.Children.Add(new TextBlock
            {
                Text = (note.IsMine ? "You" : note.AuthorName) + ", " + WhenText(note.CreateTime),
                FontSize = 11,
                Foreground = muted,
            });
            AutomationProperties.SetAutomationId(row, $"CorkDetailNote{note.Id}");
            AutomationProperties.SetName(row, note.Text);
            NotesPanel.Children.Add(row);
        }
    }

    /// <summary>
    /// Formats with the current culture: same day "today" plus time, the day before "yesterday"
    /// plus time, another year month, day and year without time, otherwise month and day plus time.
    /// </summary>
    private static string WhenText(DateTime when)
    {
        DateTime today = DateTime.Today;
        if (when.Date == today) return $"today {when:t}";
        if (when.Date == today.AddDays(-1)) return $"yesterday {when:t}";
        if (when.Year != today.Year) return $"{when:MMM d, yyyy}";
        return $"{when:MMM d}, {when:t}";
    }

    /// <summary>
    /// Adding is possible only when not busy and the note box has non-blank text.
    /// </summary>
    private void UpdateAddNote() =>
        AddNoteButton.IsEnabled = !_busy && NoteBox.Text.Trim().Length > 0;

    private void NoteBox_TextChanged(object sender, TextChangedEventArgs e) => UpdateAddNote();

    private async void NoteBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Enter submits the note; other keys pass through untouched.
        if (e.Key != Windows.System.VirtualKey.Enter) return;
        e.Handled = true;
        await AddNoteAsync();
    }

    private async void AddNote_Click(object sender, RoutedEventArgs e) => await AddNoteAsync();

    private async Task<bool> AddNoteAsync()
    {
        string note = NoteBox.Text.Trim();
        // An empty note returns true as nothing to do; a busy window returns false.
        if (note.Length == 0 || _busy) return note.Length == 0;
        SetBusy(true);
        ErrorBar.IsOpen = false;
        try
        {
            CorkboardNoteDto saved = await _api.AddNoteAsync(_card.Id, note);
            // The saved note is appended locally instead of refetching, and the new count is
            // pushed to the card and the board.
            _notes.Add(saved);
            _card.NoteCount = _notes.Count;
            NoteBox.Text = string.Empty;
            RenderNotes();
            _board.OnDetailNoteAdded(_card.Id, _notes.Count);
            // Queued so ScrollableHeight is read after the new note has been laid out, scrolling
            // it into view.
            DispatcherQueue.TryEnqueue(() =>
                BodyScroller.ChangeView(null, BodyScroller.ScrollableHeight, null));
            return true;
        }
        catch (Exception ex)
        {
            ShowError("The note could not be added", ex);
            return false;
        }
        finally
        {
            SetBusy(false);
        }
    }

    // ── Send / Share / Done (Send and Done save first, then defer to the board) ───

    public async Task<bool> SaveBeforeActionAsync()
    {
        CommitBodyBox();
        // True when nothing is dirty; a dirty card needs CanSave and a successful save, so a blank
        // dirty card blocks the action.
        return !IsDirty || (CanSave && await SaveAsync());
    }

    private async void Send_Click(object sender, RoutedEventArgs e)
    {
        if (!await SaveBeforeActionAsync()) return;
        // The board gets _card as it stands after any save.
        await _board.SendCardAsync(_card);
    }

    /// <summary>
    /// Share acts immediately without saving first.
    /// </summary>
    private async void Share_Click(object sender, RoutedEventArgs e) =>
        await _board.ShareCardAsync(_card, _sharedWith);

    private async void Done_Click(object sender, RoutedEventArgs e)
    {
        if (!await SaveBeforeActionAsync()) return;
        // Passes true to mark done when the card has no DoneTime, false to reopen it.
        await _board.SetDoneFromDetailAsync(_card.Id, !_card.DoneTime.HasValue);
    }

    private void Menu_Click(object sender, RoutedEventArgs e) => _board.ShowCardMenuFor(_card, MenuButton);

    public void SetSharedWith(List<CorkboardUserDto> sharedWith)
    {
        _sharedWith = sharedWith;
        // The shared flag is derived from whether the list has any users.
        _card.IsShared = sharedWith.Count > 0;
        RenderShared();
    }

    public bool IsModalOpen => _modalOpen;

    private void OnHubChanged(object sender, CorkboardChangedDto payload)
    {
        // Events for another card are ignored; events without a card id still trigger a refresh.
        if (payload.CardId is int id && id != _card.Id) return;
        // Queued onto the UI thread, since the refresh touches controls.
        DispatcherQueue.TryEnqueue(async () => await RefreshFromDoorbellAsync(payload));
    }

    private async Task RefreshFromDoorbellAsync(CorkboardChangedDto payload)
    {
        if (_closed) return;
        // A removal of this card closes the window instead of refetching.
        if (payload.CardId == _card.Id
            && string.Equals(payload.Reason, "removed", StringComparison.OrdinalIgnoreCase))
        {
            CloseNow();
            return;
        }
        // Each refresh takes a new version; if refresh 1's response arrives after refresh 2
        // started, 1 != 2 and it is dropped.
        int version = ++_refreshVersion;
        try
        {
            CorkboardCardDetailDto fresh = await _api.GetCardAsync(_card.Id);
            if (_closed || version != _refreshVersion) return;
            TakeDetail(fresh);
        }
        catch (Exception ex)
        {
            // A failed refresh is only logged at debug level, when a logger resolves, and the
            // window keeps its current state.
            ILogger<CorkboardCardDetail> log = ServiceLocator.GetService<ILogger<CorkboardCardDetail>>();
            if (log != null) log.LogDebug(ex, "[Corkboard] refreshing the open card failed.");
        }
    }
}
