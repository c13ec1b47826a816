using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// ApplyCard, called by the constructor, a load, a card taken from the board and a save: it draws
/// the open card's paper, pin, state line, record and buttons from <c>_card</c>. With <paramref name="refreshInputs"/>
/// the title, text and due date are set from the card again and become the clean state; a save does the same and
/// its state line tells that the card was saved.
/// </summary>
public sealed partial class CorkboardCardDetail : UserControl
{
    private void ApplyCard(bool refreshInputs = false, bool showCreated = false)
    {
        var paper = CorkboardUi.CardColor(_card);
        PaperShape.Fill = CorkboardUi.Brush(paper);
        FoldShape.Fill = CorkboardUi.Brush(CorkboardUi.Darken(paper, 0.12));
        PinHead.Fill = CorkboardUi.Brush(CorkboardUi.PinColor(CorkboardUi.DueState(_card)));

        var state = _card.DoneTime is { } done ? $"Done {done:MMM d}"
            : CorkboardUi.DueState(_card) == CorkboardDueState.Overdue ? "Overdue"
            : CorkboardUi.DueText(_card) is { Length: > 0 } due ? "Due " + due
            : string.Empty;
        if (showCreated)
        {
            state = string.IsNullOrEmpty(state) ? "Saved" : state + "  ·  Saved";
        }
        StateText.Text = state;
        StateText.Visibility = string.IsNullOrEmpty(state) ? Visibility.Collapsed : Visibility.Visible;
        FromText.Text = _card.AuthorKind == CorkboardAuthorKindEnum.Me || string.IsNullOrWhiteSpace(_card.AuthorName)
            ? $"Pinned {_card.CreateTime:MMM d}"
            : $"From {_card.AuthorName}, {_card.CreateTime:MMM d}";

        if (refreshInputs || showCreated)
        {
            _applying = true;
            TitleBox.Text = _card.Title ?? string.Empty;
            _text = Normalize(_card.Text);
            DuePicker.Date = _card.DueDate is { } date ? new DateTimeOffset(date.Date) : null;
            _applying = false;
            _baseline = Signature();
        }

        // Only the owner writes on the card; everyone else reads it.
        var owner = _card.IsOwner;
        TitleBox.IsReadOnly = !owner;
        DuePicker.IsEnabled = owner;
        ClearDueButton.Visibility = owner && DuePicker.Date.HasValue ? Visibility.Visible : Visibility.Collapsed;
        BodyTools.Visibility = owner ? Visibility.Visible : Visibility.Collapsed;
        SendButton.Visibility = owner ? Visibility.Visible : Visibility.Collapsed;
        ShareButton.Visibility = owner ? Visibility.Visible : Visibility.Collapsed;
        DoneButton.Visibility = owner ? Visibility.Visible : Visibility.Collapsed;
        DoneLabel.Text = _card.DoneTime.HasValue ? "Bring back" : "Done";
        DoneIcon.Glyph = _card.DoneTime.HasValue ? "\uE7A7" : "\uE73E";
        AutomationProperties.SetName(DoneButton, _card.DoneTime.HasValue ? "Bring back" : "Mark done");

        var ink = Ink;
        InkTextBox(TitleBox, ink);
        InkTextBox(BodyBox, ink);
        ShowPhoto();

        // The record the card is about, with a way to it.
        var canGo = CorkboardCardView.HasJumpTarget(_card) || CorkboardCardView.LinkOf(_card) is not null
            || CorkboardCardView.CanOpenSupportTicket(_card);
        RecordRow.Visibility = !string.IsNullOrWhiteSpace(_card.RecordCaption) || canGo ? Visibility.Visible : Visibility.Collapsed;
        RecordCaption.Text = _card.RecordCaption ?? string.Empty;
        if (canGo)
        {
            var go = new HyperlinkButton { Content = CorkboardCardView.HasJumpTarget(_card) ? "Go to record" : "Open link" };
            AutomationProperties.SetAutomationId(go, "CorkDetailJump");
            go.Click += (_, _) => CorkboardControl.JumpToRecord(_card);
            JumpHost.Content = go;
        }
        else
        {
            JumpHost.Content = null;
        }

        if (BodyBox.Visibility != Visibility.Visible)
        {
            ShowBodyView();
        }
        RecomputeDirty();
    }
}
