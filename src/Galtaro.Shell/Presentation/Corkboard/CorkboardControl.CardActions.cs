/*
 * Carries out what a user can do with a single corkboard card: the joke card's context menu,
 * jumping from a card to the record it refers to, opening or editing a card, and small edits such
 * as done state, color, tab, stacking order, size and checklist lines. Edits sent straight to the
 * API first write out pending layout with FlushLayoutAsync, then put the card the server returns
 * into _board.Cards through Replace and redraw. Position, size and order changes instead go
 * through MarkLayoutDirty, which collects card ids and restarts _saveTimer, and are sent together
 * by FlushLayoutAsync. Ids from a failed save are put back for the next attempt.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.JavaScript;
using System.Runtime.Versioning;
using Windows.Foundation;
using Windows.Storage.Pickers;
using Windows.System;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Corkboard;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Uno.UI.Xaml.Input;
using PointerEventArgs = Microsoft.UI.Xaml.Input.PointerRoutedEventArgs;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
    private void ShowJokeMenu(CorkboardCardDto card, FrameworkElement anchor, Point? position)
    {
        // Builds one menu entry whose click awaits the given action; the automation id makes each
        // entry addressable by UI automation.
        MenuFlyoutItem Item(string text, string automationId, Func<Task> action)
        {
            var item = new MenuFlyoutItem { Text = text };

            AutomationProperties.SetAutomationId(item, automationId);
            item.Click += async (_, _) => await action();
            return item;
        }

        var flyout = new MenuFlyout();

        // Only an absolute https address gets the source entry here, whereas JumpToRecord also
        // accepts http.
        if (Uri.TryCreate(card.Url, UriKind.Absolute, out var uri) && uri.Scheme == Uri.UriSchemeHttps)
        {
            flyout.Items.Add(Item("Read it on icanhazdadjoke.com", "CorkJokeMenuSource", () =>
            {
                // The launch is not awaited, so the entry's action completes at once.
                _ = Launcher.LaunchUriAsync(uri);
                return Task.CompletedTask;
            }));
        }

        // Front and back entries are offered only when _isNarrow is false.
        if (!_isNarrow)
        {
            flyout.Items.Add(Item("Bring to front", "CorkJokeMenuFront", () =>
            {
                SetZOrder(card, true);
                return Task.CompletedTask;
            }));
            flyout.Items.Add(Item("Send to back", "CorkJokeMenuBack", () =>
            {
                SetZOrder(card, false);
                return Task.CompletedTask;
            }));
        }

        flyout.Items.Add(new MenuFlyoutSeparator());
        flyout.Items.Add(Item("Hide jokes", "CorkJokeMenuHide", async () =>
        {
            try
            {
                // The setting is changed on the server first; if that throws, the error is shown
                // and the cached preferences and board stay as they were.
                await Api.UpdateSettingsAsync(new CorkboardSettingDto { ShowJokes = false });
            }
            catch (Exception ex)
            {
                ShowError("Jokes could not be hidden", ex);
                return;
            }
            // Runs only after the server accepted the change: the shared listing preferences are
            // invalidated, listeners are told, and the board is redrawn.
            Galtaro.Shell.Services.Settings.ListingPreferences.Instance.Invalidate();
            SettingsChanged?.Invoke(this, EventArgs.Empty);
            Render();
        }));

        // With a position, the menu opens at that point relative to the anchor; otherwise it uses
        // the anchor's default placement.
        if (position is { } point)
        {
            flyout.ShowAt(anchor, new FlyoutShowOptions { Position = point });
        }
        else
        {
            flyout.ShowAt(anchor);
        }
    }

    /// <summary>
    /// Jumps to whatever record the card is about: an event, a conversation, an order or an entity. A card about
    /// none of these opens its web address in the browser, or else its knowledge-base article.
    /// </summary>
    internal static void JumpToRecord(CorkboardCardDto card)
    {
        // The support-ticket check runs before everything else and ends the jump when it succeeds.
        if (CorkboardCardView.TryOpenSupportTicket(card))
        {
            return;
        }

        var kbArticleKey = card.KbArticleKey;

        // While the demo is active, a card with an article key opens that article even if it also
        // names a record.
        if (kbArticleKey is { Length: > 0 } && CorkboardDemo.IsActive)
        {
            CorkboardCardView.OpenArticle(kbArticleKey);
            return;
        }

        if (CorkboardCardView.HasJumpTarget(card) && CorkboardDemo.TryJump(card))
        {
            return;
        }

        // The service may be missing; every request below uses a null-conditional call, so nothing
        // opens in that case.
        var currentEntity = ServiceLocator.GetService<ICurrentEntityService>();

        // Kind decides between event and chat, but only with a positive id. A Chat card with
        // ConversationId 0 and EntityId 5 falls through to RequestGoToEntity(5).
        if (card.Kind == CorkboardCardKindEnum.Event && (card.EventId ?? 0) > 0)
        {
            currentEntity?.RequestOpenEvent(card.EventId!.Value);
        }
        else if (card.Kind == CorkboardCardKindEnum.Chat && (card.ConversationId ?? 0) > 0)
        {
            currentEntity?.RequestOpenConversation(card.ConversationId!.Value);
        }
        else if ((card.EntityId ?? 0) > 0 && (card.OrderId ?? 0) > 0)
        {
            currentEntity?.RequestGoToOrder(card.EntityId!.Value, card.OrderId!.Value);
        }
        else if ((card.EntityId ?? 0) > 0)
        {
            currentEntity?.RequestGoToEntity(card.EntityId!.Value);
        }
        else
        {
            // Here both http and https addresses are launched; anything else falls back to the
            // article key.
            if (Uri.TryCreate(card.Url, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp))
            {
                _ = Launcher.LaunchUriAsync(uri);
            }
            else if (card.KbArticleKey is { Length: > 0 })
            {
                CorkboardCardView.OpenArticle(card.KbArticleKey);
            }
        }
    }

    /// <summary>
    /// Opens a card. On another jester's board it opens read-only; otherwise the owner's opener or the note editor
    /// runs, and the board refreshes after a save.
    /// </summary>
    public async Task OpenCardAsync(CorkboardCardDto card)
    {
        // A viewed board is handled before any kind check, so jokes and support tickets also go
        // through the read-only path there.
        if (IsViewingOther)
        {
            await OpenViewedCardAsync(card);
            return;
        }

        if (card.Kind == CorkboardCardKindEnum.Joke)
        {
            return;
        }

        if (card.Kind == CorkboardCardKindEnum.SupportTicket)
        {
            GoToPet(card);
            return;
        }

        // _dialogOpen stops a second open while one is in progress; a null XamlRoot leaves no
        // place to show a dialog.
        if (_dialogOpen || XamlRoot == null)
        {
            return;
        }

        _dialogOpen = true;

        try
        {
            // Pending positions are saved before the dialog so that what it loads and saves
            // matches the board.
            await FlushLayoutAsync();

            var opener = CardOpener;

            if (opener != null)
            {
                // The opener returns whether something changed; only then is the whole board
                // reloaded.
                if (await opener(this, card))
                {
                    await ReloadAsync();
                }

                return;
            }

            var edited = await CorkboardNoteDialog.ShowEditAsync(XamlRoot, Api, card);

            // A null result means nothing was saved, so the board is left alone.
            if (edited == null)
            {
                return;
            }

            // The edited card is swapped in locally rather than reloading the board.
            Replace(edited);
            BuildTabs();
            Render();
        }
        catch (Exception ex)
        {
            ShowError("The card could not be opened", ex);
        }
        finally
        {
            // Runs on every exit, including the early returns and errors, so the guard never stays
            // set.
            _dialogOpen = false;
        }
    }

    private void Replace(CorkboardCardDto card)
    {
        // Cards are matched by Id; a card not found is appended.
        var index = _board.Cards.FindIndex(c => c.Id == card.Id);

        if (index >= 0)
        {
            _board.Cards[index] = card;
        }
        else
        {
            _board.Cards.Add(card);
        }
    }

    /// <summary>
    /// Copies the editable fields only, so ZOrder, StackId and done state are not part of an
    /// update.
    /// </summary>
    private static CorkboardCardSaveDto ToSave(CorkboardCardDto card) => new()
    {
        Title = card.Title,
        Text = card.Text,
        Irl = card.Irl,
        FolderId = card.FolderId,
        DueDate = card.DueDate,
        Color = card.Color,
        X = card.X,
        Y = card.Y,
        Width = card.Width,
        Height = card.Height,
    };

    private async Task SetDoneAsync(CorkboardCardDto card, bool done)
    {
        try
        {
            await FlushLayoutAsync();
            Replace(await Api.SetDoneAsync(card.Id, done));
            BuildTabs();
            Render();
        }
        catch (Exception ex)
        {
            ShowError(done ? "The card could not be marked done" : "The card could not be brought back", ex);
        }
    }

    private async Task SetColorAsync(CorkboardCardDto card, string hex)
    {
        // Cards that are not the user's own are ignored without a message.
        if (!card.IsOwner)
        {
            return;
        }

        try
        {
            await FlushLayoutAsync();
            // The save starts from the current card, so only the color differs from what is
            // already stored.
            var save = ToSave(card);

            save.Color = hex;
            Replace(await Api.UpdateCardAsync(card.Id, save));
            Render();
        }
        catch (Exception ex)
        {
            ShowError("The card's color could not be changed", ex);
        }
    }

    private async Task MoveToTabAsync(CorkboardCardDto card, int key)
    {
        try
        {
            await FlushLayoutAsync();

            // Moving a card to the archive tab marks it done; moving it anywhere else from there brings it back first.
            if (key == -1)
            {
                // A card that is already done is left as it is, including its FolderId.
                if (card.DoneTime == null)
                {
                    Replace(await Api.SetDoneAsync(card.Id, true));
                }
            }
            else
            {
                if (card.DoneTime != null)
                {
                    // The card is reassigned to the server's copy so the folder check below uses
                    // the restored card.
                    card = await Api.SetDoneAsync(card.Id, false);
                    Replace(card);
                }

                if (card.FolderId != key)
                {
                    // The folder change goes through the layout batch and is flushed at once.
                    // Example: a done card moved to key 3 is first set not done, then gets
                    // FolderId 3 and is saved.
                    card.FolderId = key;
                    MarkLayoutDirty(card);
                    await FlushLayoutAsync();
                }
            }

            BuildTabs();
            Render();
        }
        catch (Exception ex)
        {
            ShowError("The card could not be moved", ex);
        }
    }

    private void SetZOrder(CorkboardCardDto card, bool toFront)
    {
        // Front takes NextZOrder(); back takes one below the lowest ZOrder on the board. With
        // orders 2, 5 and 7, back gives 1.
        card.ZOrder = toFront ? NextZOrder() : _board.Cards.Count == 0 ? 0 : _board.Cards.Min(c => c.ZOrder) - 1;

        // Without a view only the model changes; the new order is saved with the next layout flush
        // either way.
        if (_views.TryGetValue(card.Id, out var view))
        {
            Canvas.SetZIndex(view, card.ZOrder);
        }

        MarkLayoutDirty(card);
    }

    private void FitToContent(CorkboardCardDto card)
    {
        // Zero sends the size back to automatic.
        card.Width = 0;
        card.Height = 0;

        if (_views.TryGetValue(card.Id, out var view))
        {
            // The view is refreshed so it measures itself again at its automatic size.
            view.Refresh();
        }

        MarkLayoutDirty(card);
        // The card's extent may have changed, so the surface size is worked out again.
        UpdateSurfaceSize();
    }

    /// <summary>
    /// Being an async void handler, it catches its own errors so none escape.
    /// </summary>
    private async void OnChecklistToggled(CorkboardCardView view, int lineIndex)
    {
        var card = view.Card;

        // Only the owner's cards with text can be toggled.
        if (!card.IsOwner || card.Text is not { } text)
        {
            return;
        }

        try
        {
            await FlushLayoutAsync();
            var save = ToSave(card);

            // The toggled line is saved as a full card update with all other fields unchanged.
            save.Text = CorkboardUi.ToggleChecklistLine(text, lineIndex);
            Replace(await Api.UpdateCardAsync(card.Id, save));
            Render();
        }
        catch (Exception ex)
        {
            ShowError("The checklist could not be saved", ex);
        }
    }

    private void MarkLayoutDirty(CorkboardCardDto card)
    {
        // Changes on a board being viewed are never queued for saving.
        if (IsViewingOther)
        {
            return;
        }

        _dirtyLayout.Add(card.Id);
        // Stopping and starting pushes the timer's next tick back on every change, so quick edits
        // are sent as one batch.
        _saveTimer.Stop();
        _saveTimer.Start();
    }

    /// <summary>
    /// Writes the pending card positions back. If the save fails, those cards stay pending for the next try.
    /// </summary>
    private async Task FlushLayoutAsync()
    {
        // The timer is stopped so it cannot start another flush for the same changes.
        _saveTimer.Stop();

        if (_dirtyLayout.Count == 0)
        {
            return;
        }

        // The ids are copied and the set cleared before the await, so cards marked during the save
        // are kept for the next flush.
        var ids = _dirtyLayout.ToHashSet();
        _dirtyLayout.Clear();

        // Ids whose cards are no longer on the board are dropped here.
        var layout = _board.Cards
            .Where(c => ids.Contains(c.Id))
            .Select(c => new CorkboardCardLayoutDto
            {
                Id = c.Id,
                FolderId = c.FolderId,
                X = c.X,
                Y = c.Y,
                Width = c.Width,
                Height = c.Height,
                ZOrder = c.ZOrder,
                StackId = c.StackId,
            })
            .ToList();

        if (layout.Count == 0)
        {
            return;
        }

        try
        {
            await Api.SaveLayoutAsync(layout);
        }
        catch (Exception ex)
        {
            // The ids that failed are put back so the next flush tries them again.
            foreach (var id in ids)
            {
                _dirtyLayout.Add(id);
            }

            ShowError("Card positions could not be saved", ex);
        }
    }
}
