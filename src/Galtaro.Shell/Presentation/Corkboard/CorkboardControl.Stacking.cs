using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Presentation.Opportunities;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Corkboard;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
    private void AddUnclipChip(CorkboardCardView view)
    {
        StackPanel inner = new()
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4
        };

        inner.Children.Add(new FontIcon
        {
            Glyph = "\uE723",
            FontSize = 11
        });

        inner.Children.Add(new TextBlock
        {
            Text = "Unclip",
            FontSize = 11
        });

        Button pill = new()
        {
            Content = inner,
            Padding = new Thickness(7, 2, 8, 3),
            MinHeight = 0,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(6, -14, 0, 0),
            Background = CorkboardUi.Brush(CorkboardUi.Hex("#F7F7F7")),
            BorderBrush = CorkboardUi.Brush(CorkboardUi.Hex("#8A9097")),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(10)
        };
        AutomationProperties.SetAutomationId(pill, $"CorkUnclip{view.Card.Id}");
        AutomationProperties.SetName(pill, "Unclip from pile");
        ToolTipService.SetToolTip(pill, "Take this card out of the pile (or drag it away)");

        CorkboardCardDto card = view.Card;
        pill.Click += (_, _) => Unstack(card);

        view.Children.Add(pill);
    }

    /// <summary>
    /// Clip the given card(s) onto the BACK of a target pile: you drop a card you're holding onto
    /// a sheet (the target's exposed side), and the whole pile follows. The dragged card may be
    /// a pile's top - its other members move with it.
    /// </summary>
    private void ClipInto(IReadOnlyList<CorkboardCardDto> moving, CorkboardCardDto target, int targetRoot)
    {
        // Moving cards take the position and folder of the pile's last member, or of the target
        // itself when the pile has no members yet.
        CorkboardCardDto back = PileMembers(targetRoot).LastOrDefault() ?? target;

        foreach (CorkboardCardDto card in moving)
        {
            // The target pile's root can be among the moving cards only when it is being
            // re-clipped; a root never points at itself, so it gets 0 instead of its own id.
            card.StackId = card.Id == targetRoot ? 0 : targetRoot;
            card.X = back.X;
            card.Y = back.Y;
            card.FolderId = back.FolderId;
            // Each moving card gets a fresh, higher ZOrder, so the cards clipped on last sort
            // after the existing members.
            card.ZOrder = NextZOrder();
            MarkLayoutDirty(card);
        }

        _fannedPile = null;
        BuildTabs();
        Render();
    }

    private void StackWith(CorkboardCardDto card, CorkboardCardDto target)
    {
        // Cards already sharing a root are in the same pile, so stacking them again would change
        // nothing.
        if (RootOf(card) == RootOf(target)) return;

        // A pile's top can come along (stacking without unclipping first); its members move
        // with it.
        List<CorkboardCardDto> moving = _pileCounts.ContainsKey(card.Id) ? PileMembers(RootOf(card)) : [card];
        if (!_pileCounts.ContainsKey(card.Id))
        {
            LeavePileLocally(card);
        }

        ClipInto(moving, target, RootOf(target));
    }

    private void Unstack(CorkboardCardDto card)
    {
        if (!IsInPile(card))
        {
            return;
        }

        List<CorkboardCardDto> members = PileMembers(RootOf(card));
        // The snapshot is taken before anything changes, so undo can put every member back, not
        // just the unclipped card.
        List<PileSlot> before = SnapshotPile(members);

        // The unclipped card lands just off the pile's last member.
        CorkboardCardDto lastMember = members[^1];

        LeavePileLocally(card);
        // Offset 40,40 from the last member: for a last member at (100, 200) the card lands at
        // (140, 240).
        card.X = lastMember.X + 40;
        card.Y = lastMember.Y + 40;
        card.ZOrder = NextZOrder();
        MarkLayoutDirty(card);

        Render();
        OfferUndoPile("Card unclipped", "CorkUndoUnclip", before);
    }
    // Richer undo for the card-card gestures that rewrite MANY cards -
    // the add/delete undo snapshots one card; a stack change moves members too.

    private static List<PileSlot> SnapshotPile(IEnumerable<CorkboardCardDto> members)
    {
        return members.Select(m => new PileSlot(m.Id, m.StackId, m.X, m.Y, m.ZOrder, m.FolderId)).ToList();
    }

    private void OfferUndoPile(string message, string kind, List<PileSlot> before)
    {
        OfferUndo(message, kind, async () =>
        {
            foreach (PileSlot slot in before)
            {
                // A card deleted since the snapshot is skipped; the rest are still restored.
                CorkboardCardDto card = _board.Cards.FirstOrDefault(c => c.Id == slot.CardId);
                if (card == null) continue;

                card.StackId = slot.StackId;
                card.X = slot.X;
                card.Y = slot.Y;
                card.ZOrder = slot.ZOrder;
                card.FolderId = slot.FolderId;
                MarkLayoutDirty(card);
            }

            // Restored positions are flushed before redrawing so the server holds the same layout
            // the board shows.
            await FlushLayoutAsync();
            BuildTabs();
            Render();
        });
    }

    /// <summary>Pull a card out of its pile locally (unstack or free-drop).</summary>
    private void LeavePileLocally(CorkboardCardDto card)
    {
        int root = RootOf(card);

        if (card.StackId > 0)
        {
            card.StackId = 0;
            MarkLayoutDirty(card);
        }

        // The remaining members are ordered by ZOrder and then by Id, so the first one becomes the
        // new top every time this runs.
        List<CorkboardCardDto> members = _board.Cards
            .Where(c => c.Id != card.Id && (c.Id == root || c.StackId == root))
            .OrderBy(c => c.ZOrder).ThenBy(c => c.Id).ToList();

        // The removed card wasn't the visible top: the remaining top simply stays put.
        if (card.Id != root) return;

        if (members.Count == 0) return;

        // The remaining members collapse under the new top instead of pointing at the one you
        // just moved.
        CorkboardCardDto top = members[0];
        foreach (CorkboardCardDto member in members)
        {
            // With one member left it becomes a lone card (StackId 0); otherwise every member, the
            // new top included, points at the new top, which itself gets 0.
            member.StackId = members.Count == 1 || member.Id == top.Id ? 0 : top.Id;
            MarkLayoutDirty(member);
        }

        // A fanned pile keeps fanning under its new top id; with one card left there is no pile to
        // fan.
        if (_fannedPile == root)
        {
            _fannedPile = members.Count > 1 ? top.Id : null;
        }
    }

    private void AfterFreeDrop(CorkboardCardDto card, double dx, double dy)
    {
        if (!IsInPile(card)) return;

        int root = RootOf(card);

        // A card dragged OUT of a fanned pile leaves it for good (you don't have to unclip
        // first) - the rest settle under what's left, the card goes where it was dropped.
        if (_fannedPile == root)
        {
            LeavePileLocally(card);
            Render();
            return;
        }

        // Not fanning: carry the whole pile along (you moved its top; the cards under it are
        // just attached).
        foreach (CorkboardCardDto member in PileMembers(root).Where(m => m.Id != card.Id))
        {
            member.X = card.X;
            member.Y = card.Y;
            MarkLayoutDirty(member);
        }
    }

    private void NudgeSelected(int dx, int dy)
    {
        if (_isNarrow || _selectedCardId is not int id || !_views.TryGetValue(id, out CorkboardCardView view))
        {
            return;
        }

        CorkboardCardDto card = view.Card;
        // Nudges clamp at 0 so a card can't be pushed to a negative canvas position.
        card.X = Math.Max(0, card.X + dx);
        card.Y = Math.Max(0, card.Y + dy);
        Canvas.SetLeft(view, card.X);
        Canvas.SetTop(view, card.Y);
        MarkLayoutDirty(card);

        // Only a pile top carries its members along; nudging a member alone never reaches
        // AfterFreeDrop.
        if (_pileCounts.ContainsKey(card.Id))
        {
            AfterFreeDrop(card, dx, dy);
        }

        UpdateSurfaceSize();
    }

    private void SyncPilesToTops()
    {
        foreach (int topId in _pileCounts.Keys)
        {
            CorkboardCardDto top = _board.Cards.FirstOrDefault(c => c.Id == topId);
            if (top is null)
            {
                continue;
            }

            // Each member is snapped onto its top's position, so a pile drawn from stale member
            // coordinates stays stacked.
            foreach (CorkboardCardDto member in PileMembers(RootOf(top)).Where(m => m.Id != topId))
            {
                member.X = top.X;
                member.Y = top.Y;
                MarkLayoutDirty(member);
            }
        }
    }

    /// <summary>Mark exactly one card as the one whose notes the person has open.</summary>
    private void SelectCard(CorkboardCardView view)
    {
        // Only the previously selected card loses its border; reselecting the same card skips
        // removal and adds no second border.
        if (_selectedCardId is int previous && previous != view.Card.Id && _views.TryGetValue(previous, out CorkboardCardView before))
        {
            MarkSelected(before, false);
        }
        _selectedCardId = view.Card.Id;
        MarkSelected(view, true);

        // Keyboard moves target whatever has focus.
        Focus(FocusState.Programmatic);
    }

    /// <summary>A border around the open card - visible even over a photo or the owner wash.
    /// Added as a decorative child of the card itself: full size, hit-test off, exactly where
    /// the card is.</summary>
    private void MarkSelected(CorkboardCardView view, bool selected)
    {
        Border border = view.Children.OfType<Border>().FirstOrDefault(b => Equals(b.Tag, SelectionTag));
        if (!selected)
        {
            if (border != null) view.Children.Remove(border);
            return;
        }

        // The border is found again by SelectionTag, so marking twice never stacks two borders.
        if (border != null)
        {
            return;
        }

        view.Children.Add(new Border
        {
            Tag = SelectionTag,
            BorderBrush = CorkboardUi.Brush(CorkboardUi.InkGaltaroBlue),
            BorderThickness = new Thickness(2),
            CornerRadius = new CornerRadius(3),
            Margin = new Thickness(-5),
            Opacity = .75,
            IsHitTestVisible = false
        });
    }

    /// <summary>Move-to-stage choices for a linked deal: the deal itself, then its pipeline's
    /// stages and the deal's current arrows, fetched in parallel. Null when any call fails.</summary>
    private async Task<CardStageMenu> LoadStageMenuAsync(int opportunityId)
    {
        try
        {
            Galtaro.Api.Client.Infrastructure.GaltaroTenant api = _client.GaltaroTenant;
            // The deal is fetched first because the pipeline call needs its PipelineId; only the
            // last two calls run in parallel.
            OpportunityDto opportunity = await api.Opportunities.GetAsync(opportunityId);

            Task<List<OpportunityMoveOptionDto>> optionsTask = api.Opportunities.GetMoveOptionsAsync(opportunityId);
            Task<PipelineDto> pipelineTask = api.Pipelines.GetAsync(opportunity.PipelineId);

            Task[] tasks = [optionsTask, pipelineTask];
            await Task.WhenAll(tasks);

            return new CardStageMenu(
                opportunity,
                (pipelineTask.Result?.Stages ?? [])
                    .OrderBy(s => s.SortOrder).ThenBy(s => s.Id).ToList(),
                optionsTask.Result ?? []);
        }
        catch (Exception)
        {
            // Any failing call yields null, which BuildStageMenu shows as a disabled "could not be
            // loaded" entry.
            return null;
        }
    }

    /// <summary>"Move to stage" for a deal's card: the same arrows the deal page offers,
    /// as a flyout.</summary>
    private MenuFlyoutSubItem BuildStageMenu(CorkboardCardDto card, CardStageMenu data)
    {
        MenuFlyoutSubItem sub = new() { Text = "Move to stage" };
        AutomationProperties.SetAutomationId(sub, "CorkMenuStage");

        if (data == null)
        {
            sub.Items.Add(new MenuFlyoutItem { Text = "The deal's stages could not be loaded", IsEnabled = false });
            return sub;
        }

        // ToDictionary throws on two options with the same ToStageId; the key is the target stage.
        Dictionary<int, OpportunityMoveOptionDto> forward = data.Options.ToDictionary(o => o.ToStageId);

        foreach (PipelineStageDto stage in data.Stages)
        {
            bool current = stage.Id == data.Opportunity.PipelineStageId;
            // The current stage is shown with no option, and a stage with no matching forward
            // option gets null.
            sub.Items.Add(CreateStageMoveItem(card, data, stage.Name, $"CorkMenuStage{stage.Id}",
                current ? null : forward.GetValueOrDefault(stage.Id), current));
        }

        List<OpportunityMoveOptionDto> backward = data.Options.Where(o => o.BackwardsMove).ToList();
        if (backward.Count > 0)
        {
            sub.Items.Add(new MenuFlyoutSeparator());
            foreach (OpportunityMoveOptionDto option in backward)
            {
                sub.Items.Add(CreateStageMoveItem(card, data, OpportunityUi.MoveLabel(option, data.Opportunity.PipelineName),
                    $"CorkMenuStage{option.ToStageId}", option, false));
            }
        }

        return sub;
    }

    private async Task MoveDealAsync(CorkboardCardDto card, OpportunityDto opportunity, OpportunityMoveOptionDto option)
    {
        ErrorBar.IsOpen = false;
        try
        {
            OpportunityMoveRequestDto request = new() { ToStageId = option.ToStageId };

            // A move offering cancel reasons must collect one first; a picker already open, or no
            // XamlRoot, drops the move.
            if (option?.CancelReasons is [_, ..])
            {
                if (_pickerOpen || XamlRoot == null)
                {
                    return;
                }

                // The flag is reset in finally, so a failing dialog can't leave every later move
                // blocked.
                _pickerOpen = true;
                (string reason, string note)? reasons;
                try
                {
                    reasons = await OpportunityUi.AskCancelReasonAsync(XamlRoot, option);
                }
                finally
                {
                    _pickerOpen = false;
                }

                // Dismissing the picker cancels the move without calling the server.
                if (reasons == null)
                {
                    return;
                }

                request.ProviderCancelReason = reasons.Value.reason;
                request.Note = reasons.Value.note;
            }

            // The server must see where this card actually is before the move - a tick still
            // inside the layout debounce window would otherwise travel with a stale position.
            await FlushLayoutAsync();
            await _client.GaltaroTenant.Opportunities.MoveAsync(opportunity.Id, request);

            // The server notes it when the move skipped steps - show that same sentence here.
            // It must match THIS move's landing stage, so an unrelated note can't surface.
            string skipped = null;
            try
            {
                List<OpportunityStageHistoryDto> history = await _client.GaltaroTenant.Opportunities.GetHistoryAsync(opportunity.Id);
                // Only the newest history entry counts, and only when it landed on this move's
                // stage and carries a non-empty note.
                if (history?.FirstOrDefault() is { } last && last.ToStageId == option.ToStageId
                    && last.Note is { Length: > 0 } note)
                {
                    skipped = note;
                }
            }
            catch (Exception)
            {
                // The warning is a bonus; the move already worked.
            }

            // The board is reloaded after the move, before the skipped-steps note is shown.
            await ReloadAsync();

            if (skipped != null)
            {
                ErrorBar.Message = $"{CardName(card)}: moved to {option.StageName}. {skipped}";
                ErrorBar.IsOpen = true;
            }
        }
        catch (Exception ex)
        {
            ShowError($"The deal could not be moved to {option.StageName}", ex);
        }
    }

    /// <summary>
    /// An owned card that isn't a linked record, with schedule rights in a tenant running a
    /// scheduler. A linked deal is already in someone's calendar and is the WRONG thing to pin;
    /// other links have no date at all.
    /// </summary>
    private static bool CanSchedule(CorkboardCardDto card)
    {
        // A missing permission service counts as allowed; a missing pin service or handler means
        // scheduling is unavailable.
        return card.IsOwner
            && card.Kind is not (CorkboardCardKindEnum.Opportunity or CorkboardCardKindEnum.Person or CorkboardCardKindEnum.Company)
            && (ServiceLocator.GetService<IPermissionService>()
                    ?.HasPermission(Galtaro.Data.Dto.Security.PermissionEnum.CorkboardSchedule) != false)
            && ServiceLocator.GetService<CorkboardPinService>()?.ScheduleCardHandler != null;
    }

    private async Task ScheduleCardAsync(CorkboardCardDto card)
    {
        CorkboardPinService pins = ServiceLocator.GetService<CorkboardPinService>();
        if (pins?.ScheduleCardHandler is not { } schedule)
        {
            return;
        }

        // With no permission service the lookup runs for entity 0.
        int entityId = ServiceLocator.GetService<IPermissionService>()?.EntityId ?? 0;
        // The free slot searched for is one hour long.
        DateTime start = await pins.NextFreeHalfHourAsync(entityId, TimeSpan.FromHours(1));

        // The scheduler reports changes to the pinned entry from its own thread - reload on the
        // UI thread so the board follows.
        await schedule(new CorkboardScheduleRequest(card, start,
            () => DispatcherQueue.TryEnqueue(async () => await ReloadAsync())));
    }

    private void StringCanvas_Loaded(object sender, RoutedEventArgs e)
    {
        // Loaded can fire more than once; the flag keeps Tick from gaining a second handler and
        // redrawing twice per frame.
        if (_stringsHooked)
        {
            return;
        }

        _stringsHooked = true;
        // The timer is created once and reused across unload and reload; only its handler and
        // running state toggle.
        _stringTimer ??= new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(60) };
        _stringTimer.Tick += OnStringFrame;
        _stringTimer.Start();
    }

    private void StringCanvas_Unloaded(object sender, RoutedEventArgs e)
    {
        if (!_stringsHooked)
        {
            return;
        }

        _stringsHooked = false;
        if (_stringTimer == null)
        {
            return;
        }

        _stringTimer.Stop();
        _stringTimer.Tick -= OnStringFrame;
    }

    /// <summary>A card's pin expressed in StringCanvas's own coordinates (so a string meets
    /// the card's TOP regardless of its scroll surface nesting). Null while the card has no
    /// size yet - transforms against an unmeasured element throw.</summary>
    private Point? PinPoint(CorkboardCardView view)
    {
        // A card that is unmeasured or detached has no pin, and it is skipped for this frame.
        if (view.ActualWidth <= 0 || view.Parent == null)
        {
            return null;
        }

        try
        {
            GeneralTransform t = view.TransformToVisual(StringCanvas);
            // The pin sits at the card's horizontal centre, 8 units below its top edge.
            return t.TransformPoint(new Point(view.ActualWidth / 2, 8));
        }
        catch (Exception)
        {
            return null; // the card could be off the live tree for a moment - next frame will retry
        }
    }

    /// <summary>Poll pin positions; redraw only when the geometry changed (a drag or unstack
    /// changes it; idle ticks are a cheap string compare).</summary>
    private void OnStringFrame(object sender, object e)
    {
        if (_isNarrow || !_hasLoaded)
        {
            // On a narrow layout or before loading, strings are cleared once; the empty signature
            // stops repeat clears.
            if (_stringSignature.Length > 0)
            {
                ClearStrings();
            }

            return;
        }

        Dictionary<int, Point> wanted = [];
        System.Text.StringBuilder sb = new();
        foreach ((int id, CorkboardCardView view) in _views)
        {
            Point? pin = PinPoint(view);
            if (!pin.HasValue)
            {
                continue;
            }

            wanted[id] = pin.Value;
            // Positions are cut to whole units and opacity to tenths, so sub-pixel jitter doesn't
            // force a redraw; the z-index is included too.
            sb.Append(id).Append(':').Append((int)pin.Value.X).Append(',').Append((int)pin.Value.Y)
                .Append(',').Append((int)(view.Opacity * 10))
                .Append(',').Append(Canvas.GetZIndex(view)).Append(';');
        }

        // Labels too, or a rename leaves the board with the old name until something moves a
        // pin.
        foreach (CorkboardLinkDto link in _board.Links)
        {
            sb.Append('L').Append(link.Id).Append(link.Label).Append(';');
        }

        string signature = sb.ToString();
        // An unchanged signature means nothing to redraw on this tick.
        if (signature == _stringSignature)
        {
            return;
        }

        _stringSignature = signature;
        DrawStrings(wanted);
    }
}
