/*
 * Lets the user delete a card from their own board, or read a card on a board they are viewing,
 * each through a modal dialog. Both methods share the _dialogOpen flag, so only one of their
 * dialogs can be open at a time, and each resets it in finally. A delete asks for confirmation,
 * awaits the layout flush and the server delete in order, and only then updates the local board,
 * tabs and rendering and offers an undo. A view fetches the card's details from the server before
 * building a read-only dialog whose primary button leads onward.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Components.Primitives;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
   /// <summary>
   /// Takes a card off the board after a confirmation. The owner deletes it for
   /// everyone it is shared with; anyone else only drops it from their own board.
   /// </summary>
   private async Task DeleteCardAsync(CorkboardCardDto card)
   {
      // A ContentDialog needs a XamlRoot, and a second dialog must not open over one already
      // shown, so either case returns without doing anything.
      if (_dialogOpen || XamlRoot is null)
      {
         return;
      }
      _dialogOpen = true;
      try
      {
         var dialog = new ContentDialog
         {
            XamlRoot = XamlRoot,
            Title = card.IsOwner ? "Delete this card?" : "Remove this card from your board?",
            Content = new TextBlock
            {
               TextWrapping = TextWrapping.Wrap,
               MaxWidth = 360,
               Text = card.IsOwner
                  ? "\"" + card.Title + "\" comes off your board, and off the board of everyone it is shared with."
                  : "\"" + card.Title + "\" comes off your board only. Whoever pinned it keeps it.",
            },
            PrimaryButtonText = card.IsOwner ? "Delete" : "Remove",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
         };
         // The shared dialog style is optional: if the resource is missing or is not a Style, the
         // dialog keeps its default look.
         if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var resource)
             && resource is Style dialogStyle)
         {
            dialog.Style = dialogStyle;
         }
         // Since Close is the default button, pressing Enter cancels just as Cancel and Escape do;
         // any result but Primary leaves everything unchanged.
         if (await dialog.ShowAsync() != ContentDialogResult.Primary)
         {
            return;
         }
         // The flush is awaited before the delete. If either call throws, the local board is not
         // touched and the catch shows the error.
         await FlushLayoutAsync();
         await Api.DeleteCardAsync(card.Id);
         // Local state is changed only after the server call succeeds. The id is also dropped from
         // _dirtyLayout so the set no longer holds it.
         _board.Cards.RemoveAll(c => c.Id == card.Id);
         _dirtyLayout.Remove(card.Id);
         LeavePileLocally(card);
         BuildTabs();
         Render();
         OfferUndoDelete(card);
      }
      catch (Exception ex)
      {
         ShowError("The card could not be removed", ex);
      }
      finally
      {
         _dialogOpen = false;
      }
   }

   /// <summary>
   /// Opens a card from the board being viewed as a read-only dialog: its text, a line
   /// of facts, and its notes. The primary button goes to the card's record or link.
   /// </summary>
   private async Task ViewCardAsync(CorkboardCardDto card)
   {
      // _viewing is read once into a local, so the request after the await uses the board that was
      // being viewed when the method started.
      var viewing = _viewing;
      if (viewing is null || _dialogOpen || XamlRoot is null)
      {
         return;
      }
      _dialogOpen = true;
      try
      {
         // The dialog shows detail.Card, the server's copy, and not the card object passed in.
         var detail = await Api.GetCardOfAsync(viewing.EntityId, card.Id);
         var shown = detail.Card;
         var body = new StackPanel
         {
            Spacing = 10,
            MinWidth = 380,
            MaxWidth = 520,
         };
         if (!string.IsNullOrWhiteSpace(shown.Text))
         {
            body.Children.Add(new TextBlock
            {
               Text = shown.Text,
               TextWrapping = TextWrapping.Wrap,
               IsTextSelectionEnabled = true,
            });
         }
         // Facts are joined with a middle dot, so a done card with a caption and author reads
         // "caption  ·  Done  ·  From author". When no fact applies, the line is left out.
         var facts = new List<string>();
         if (!string.IsNullOrWhiteSpace(shown.RecordCaption))
         {
            facts.Add(shown.RecordCaption);
         }
         if (shown.DueDate is { } due)
         {
            facts.Add($"Due {due:ddd MMM d}");
         }
         if (shown.DoneTime.HasValue)
         {
            facts.Add("Done");
         }
         if (!string.IsNullOrWhiteSpace(shown.AuthorName))
         {
            facts.Add("From " + shown.AuthorName);
         }
         if (detail.SharedWith.Count > 0)
         {
            facts.Add("Shared with " + string.Join(", ", detail.SharedWith.Select(u => u.Name)));
         }
         if (facts.Count > 0)
         {
            body.Children.Add(new TextBlock
            {
               Text = string.Join("  ·  ", facts),
               Opacity = 0.7,
               TextWrapping = TextWrapping.Wrap,
            });
         }
         // The heading is always added. Its text switches to "No notes yet." when the list is
         // empty.
         body.Children.Add(new TextBlock
         {
            Text = detail.Notes.Count == 0 ? "No notes yet." : "Notes",
            FontWeight = FontWeights.SemiBold,
            Margin = new Thickness(0, 6, 0, 0),
         });
         foreach (var note in detail.Notes)
         {
            var entry = new StackPanel { Spacing = 2 };
            entry.Children.Add(new TextBlock
            {
               Text = $"{note.AuthorName}, {note.CreateTime:MMM d h:mm tt}",
               Opacity = 0.7,
               FontSize = 12,
            });
            entry.Children.Add(new TextBlock
            {
               Text = note.Text,
               TextWrapping = TextWrapping.Wrap,
               IsTextSelectionEnabled = true,
            });
            body.Children.Add(entry);
         }
         // When canGo is false the primary text is empty, which hides that button. "Open link"
         // also labels the case where only a support ticket can be opened.
         var canGo = CorkboardCardView.HasJumpTarget(shown)
            || CorkboardCardView.LinkOf(shown) is not null
            || CorkboardCardView.CanOpenSupportTicket(shown);
         var dialog = new ContentDialog
         {
            XamlRoot = XamlRoot,
            Title = shown.Title,
            Content = new ScrollViewer { Content = body, MaxHeight = 480 },
            PrimaryButtonText = canGo
               ? (CorkboardCardView.HasJumpTarget(shown) ? "Go to record" : "Open link")
               : string.Empty,
            CloseButtonText = "Close",
            DefaultButton = ContentDialogButton.Close,
         };
         // A fixed automation id lets UI automation find this dialog.
         AutomationProperties.SetAutomationId(dialog, "CorkViewedCardDialog");
         if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var resource)
             && resource is Style dialogStyle)
         {
            dialog.Style = dialogStyle;
         }
         if (await dialog.ShowAsync() == ContentDialogResult.Primary)
         {
            // JumpToRecord receives the fetched card for the record, link and support-ticket cases
            // alike.
            JumpToRecord(shown);
         }
      }
      catch (Exception ex)
      {
         ShowError("The card could not be opened", ex);
      }
      finally
      {
         _dialogOpen = false;
      }
   }
}
