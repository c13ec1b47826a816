/*
 * Handles the corkboard's Pet of the Day card and its piles, which are cards whose StackId points
 * at a root card. On each render, PileUp collapses every pile except the fanned one down to its
 * top card and records pile sizes in _pileCounts. DecoratePiles then reads those sizes to dress
 * the top views and lays the fanned pile out above all other cards. While a card is dragged, a
 * dwell timer arms a clip target, and DropOnCard merges the dragged card or pile into the target's
 * pile. UnclipAll turns every member of a pile into a lone card and offers undo; narrow mode shows
 * cards without piling them.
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
using Windows.Foundation;
using Windows.System;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Shell.Services;
using Galtaro.Components.Docking;
using Galtaro.Data.Dto.Corkboard;
using Rect = Windows.Foundation.Rect;
using Size = Windows.Foundation.Size;
using CorkboardDto = Galtaro.Data.Dto.Corkboard.CorkboardDto;

namespace Galtaro.Shell.Presentation.Corkboard
{
    public sealed partial class CorkboardControl : UserControl
    {
        /// <summary>
        /// Saves the show or hide preference and reloads the board; on failure the toggle is reset
        /// to the current state before the error is shown.
        /// </summary>
        private async Task SetShowPetAsync(bool show)
        {
            try
            {
                // Pending layout edits are flushed first so the reload that follows does not
                // discard unsaved moves.
                await FlushLayoutAsync();
                await Api.SetPreferencesAsync(new CorkboardPreferencesDto { ShowPetOfTheDay = show });
                await ReloadAsync();
            }
            catch (Exception ex)
            {
                // Runs before ShowError so the toggle no longer shows the value that failed to
                // save.
                UpdatePetToggle();
                ShowError(show
                    ? "The Pet of the Day could not be turned back on"
                    : "The Pet of the Day could not be hidden", ex);
            }
        }

        /// <summary>
        /// Does nothing when the card has no positive EntityId. Otherwise it asks the entity
        /// service to open the pet, or just the entity when PetIdOf yields no positive id; if the
        /// service is not registered, nothing happens.
        /// </summary>
        private static void GoToPet(CorkboardCardDto card)
        {
            if (card.EntityId.GetValueOrDefault() <= 0)
            {
                return;
            }
            var entities = ServiceLocator.GetService<ICurrentEntityService>();
            var petId = PetIdOf(card);
            if (petId > 0)
            {
                entities?.RequestGoToPet(card.EntityId.Value, petId);
            }
            else
            {
                entities?.RequestGoToEntity(card.EntityId.Value);
            }
        }

        /// <summary>
        /// Builds a fresh context menu on each call. It is shown at the given point when one is
        /// passed, such as a right-click position, and otherwise at the anchor element.
        /// </summary>
        private void ShowPetMenu(CorkboardCardDto card, FrameworkElement anchor, Point? position)
        {
            // Local helper that gives each item its automation id and awaits the item's action
            // when clicked.
            MenuFlyoutItem Item(string text, string automationId, Func<Task> action)
            {
                var item = new MenuFlyoutItem { Text = text };
                AutomationProperties.SetAutomationId(item, automationId);
                item.Click += async (_, _) => await action();
                return item;
            }

            var menu = new MenuFlyout();
            menu.Items.Add(Item("Go to " + card.Title, "CorkPetMenuGoTo", () =>
            {
                GoToPet(card);
                return Task.CompletedTask;
            }));
            // The z-order items are left out in narrow mode, where PileUp keeps cards unpiled.
            if (!_isNarrow)
            {
                menu.Items.Add(Item("Bring to front", "CorkPetMenuFront", () =>
                {
                    SetZOrder(card, true);
                    return Task.CompletedTask;
                }));
                menu.Items.Add(Item("Send to back", "CorkPetMenuBack", () =>
                {
                    SetZOrder(card, false);
                    return Task.CompletedTask;
                }));
            }
            menu.Items.Add(new MenuFlyoutSeparator());
            menu.Items.Add(Item("Hide the Pet of the Day", "CorkPetMenuHide", () => SetShowPetAsync(false)));

            if (position is Point at)
            {
                menu.ShowAt(anchor, new FlyoutShowOptions { Position = at });
                return;
            }
            menu.ShowAt(anchor);
        }

        /// <summary>
        /// A StackId of zero or below means the card is its own root, either a lone card or the
        /// root of a pile; otherwise the root is the StackId.
        /// </summary>
        private static int RootOf(CorkboardCardDto card)
            => card.StackId <= 0 ? card.Id : card.StackId;

        /// <summary>
        /// Only cards with a positive Id that are not the Pet of the Day may join or receive a
        /// clip.
        /// </summary>
        private static bool CanPile(CorkboardCardDto card)
            => card.Kind != CorkboardCardKindEnum.PetOfTheDay && card.Id > 0;

        /// <summary>
        /// Returns the root and every card stacked on it, bottom to top: lowest ZOrder first, with
        /// Id breaking ties, so the last entry is the top card.
        /// </summary>
        private List<CorkboardCardDto> PileMembers(int root)
            => _board.Cards
                .Where(c => c.Id == root || c.StackId == root)
                .OrderBy(c => c.ZOrder)
                .ThenBy(c => c.Id)
                .ToList();

        /// <summary>
        /// True for a stacked card and for a root that some other card points at.
        /// </summary>
        private bool IsInPile(CorkboardCardDto card)
            => card.StackId > 0 || _board.Cards.Any(c => c.StackId == card.Id);

        // Collapses every pile to its top card, remembering how many papers
        // each pile holds; the fanned pile and lone cards are kept whole.
        private List<CorkboardCardDto> PileUp(List<CorkboardCardDto> cards)
        {
            // Cleared on every call, so sizes from an earlier render never reach DecoratePiles.
            _pileCounts.Clear();
            // Narrow mode returns the list untouched with no counts, so no pile gets dressed.
            if (_isNarrow)
            {
                return cards;
            }
            // A fanned pile that has shrunk to fewer than two cards, for example after unclipping,
            // stops being fanned.
            if (_fannedPile is int fanned && cards.Count(c => RootOf(c) == fanned) < 2)
            {
                _fannedPile = null;
            }

            var result = new List<CorkboardCardDto>();
            foreach (var group in cards.GroupBy(RootOf))
            {
                var members = group.OrderBy(c => c.ZOrder).ThenBy(c => c.Id).ToList();
                // Example: cards 5 (ZOrder 3), 7 (StackId 5, ZOrder 9) and 9 (StackId 5, ZOrder 1)
                // form group 5, ordered 9, 5, 7. Card 7 is kept as the top, and _pileCounts[7]
                // becomes 3.
                if (members.Count == 1 || group.Key == _fannedPile)
                {
                    result.AddRange(members);
                    continue;
                }
                var top = members[^1];
                _pileCounts[top.Id] = members.Count;
                result.Add(top);
            }
            return result;
        }

        /// <summary>
        /// Must run after PileUp has filled _pileCounts and after the views exist, because every
        /// step looks them up in _views.
        /// </summary>
        private void DecoratePiles()
        {
            // Reset here because LayOutFan creates a new button only when a pile is fanned.
            _gatherButton = null;
            foreach (var (topId, count) in _pileCounts)
            {
                if (_views.TryGetValue(topId, out var view))
                {
                    DressPile(view, count);
                }
            }
            if (_fannedPile is int fanned)
            {
                LayOutFan(fanned);
            }
            // Selection is marked again last, after dressing and fanning have changed the views.
            if (_selectedCardId is int selected && _views.TryGetValue(selected, out var selectedView))
            {
                MarkSelected(selectedView, true);
            }
        }

        /// <summary>
        /// Draws a pile's size on its top view: up to two offset sheets behind the card, a clip
        /// glyph, a count badge and a tooltip.
        /// </summary>
        private static void DressPile(CorkboardCardView view, int count)
        {
            var color = CorkboardUi.CardColor(view.Card);
            // A pile of 2 gets only the depth-1 sheet; 3 or more get both. Depth 2 is inserted
            // first, so depth 1 ends up at index 0, the backmost child; both sit behind the card
            // content. They are shifted by 5 and 10 pixels and darkened by 0.06 and 0.12.
            for (var depth = 2; depth >= 1; depth--)
            {
                if (count - 1 < depth)
                {
                    continue;
                }
                view.Children.Insert(0, new Border
                {
                    Background = CorkboardUi.Brush(CorkboardUi.Darken(color, 0.06 * depth)),
                    BorderBrush = CorkboardUi.Brush(CorkboardUi.Darken(color, 0.2)),
                    BorderThickness = new Thickness(0.6),
                    Margin = new Thickness(5 * depth, 5 * depth, -5 * depth, -5 * depth),
                    RenderTransformOrigin = new Point(0.5, 0.5),
                    RenderTransform = new RotateTransform { Angle = depth == 1 ? 1.6 : -1.2 },
                    IsHitTestVisible = false,
                });
            }

            // The clip and badge are appended after the content so they draw over it, and they
            // ignore hit testing so clicks still reach the card.
            var clip = new FontIcon
            {
                Glyph = "\uE723",
                FontFamily = new FontFamily("ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf"),
                FontSize = 22,
                Foreground = CorkboardUi.Brush(CorkboardUi.Hex("#8A9097")),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(18, -12, 0, 0),
                RenderTransformOrigin = new Point(0.5, 0.5),
                RenderTransform = new RotateTransform { Angle = -12 },
                IsHitTestVisible = false,
            };
            view.Children.Add(clip);

            var badge = new Border
            {
                Background = CorkboardUi.Brush(CorkboardUi.Hex("#3B3B3B")),
                CornerRadius = new CornerRadius(9),
                MinWidth = 18,
                Height = 18,
                Padding = new Thickness(5, 0, 5, 0),
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, -8, -8, 0),
                IsHitTestVisible = false,
                Child = new TextBlock
                {
                    Text = count.ToString(),
                    FontSize = 11,
                    FontWeight = FontWeights.SemiBold,
                    Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                },
            };
            AutomationProperties.SetAutomationId(badge, $"CorkPile{view.Card.Id}Count");
            AutomationProperties.SetName(badge, $"{count} cards clipped together");
            view.Children.Add(badge);
            // The tooltip sits on the whole view, matching OpenPileOnClick, which fans the pile
            // when its top card is clicked.
            ToolTipService.SetToolTip(view, $"{count} cards clipped together. Click to fan them out and unclip them.");
        }

        // Opens a pile into a legible stack offset from its top card, with the
        // buttons to gather it again or take it apart above it.
        private void LayOutFan(int root)
        {
            // Members without a view are skipped, and a pile with fewer than two visible members
            // is left as it is.
            var members = PileMembers(root).Where(m => _views.ContainsKey(m.Id)).ToList();
            if (members.Count < 2)
            {
                return;
            }
            var top = members[^1];
            // zBase sits above the highest ZOrder on the board, so the fan and its bar draw over
            // every other card. Only canvas positions change here; the card data is not touched.
            var zBase = _board.Cards.Count == 0 ? 1 : _board.Cards.Max(c => c.ZOrder) + 1;

            // Member i is placed at the top card's position plus i steps, so the bottom card sits
            // where the top was and the top card ends furthest along the offset.
            for (var i = 0; i < members.Count; i++)
            {
                var view = _views[members[i].Id];
                Canvas.SetLeft(view, top.X + i * FanStepX);
                Canvas.SetTop(view, top.Y + i * FanStepY);
                Canvas.SetZIndex(view, zBase + i);
                // Unclip chips and the Unclip all button are added only when IsViewingOther is
                // false; Gather pile is always offered.
                if (!IsViewingOther)
                {
                    AddUnclipChip(view);
                }
            }

            _gatherButton = new Button { Content = "Gather pile", Padding = new Thickness(10, 4, 10, 5) };
            AutomationProperties.SetAutomationId(_gatherButton, "CorkPileGather");
            ToolTipService.SetToolTip(_gatherButton, "Clip these cards back into a pile (Esc)");
            _gatherButton.Click += (_, _) => GatherPile();

            var bar = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            bar.Children.Add(_gatherButton);
            if (!IsViewingOther)
            {
                var unclipAll = new Button { Content = "Unclip all", Padding = new Thickness(10, 4, 10, 5) };
                AutomationProperties.SetAutomationId(unclipAll, "CorkPileUnclipAll");
                ToolTipService.SetToolTip(unclipAll, "Take the pile apart: every card on its own");
                unclipAll.Click += (_, _) => UnclipAll(root);
                bar.Children.Add(unclipAll);
            }
            Canvas.SetLeft(bar, top.X);
            // The bar is placed 52 pixels above the top card, clamped at 0 so it stays on the
            // canvas near the upper edge.
            Canvas.SetTop(bar, Math.Max(0, top.Y - 52));
            Canvas.SetZIndex(bar, zBase + members.Count);
            CardCanvas.Children.Add(bar);
        }

        /// <summary>
        /// Folding is purely visual: clearing _fannedPile makes the next PileUp collapse the pile
        /// again.
        /// </summary>
        private void GatherPile()
        {
            if (_fannedPile == null)
            {
                return;
            }
            _fannedPile = null;
            Render();
        }

        /// <summary>
        /// Returns true only for a card that is currently a collapsed pile top, which tells the
        /// caller the click was used to fan the pile.
        /// </summary>
        private bool OpenPileOnClick(CorkboardCardDto card)
        {
            if (!_pileCounts.ContainsKey(card.Id))
            {
                return false;
            }
            _fannedPile = RootOf(card);
            Render();
            return true;
        }

        /// <summary>
        /// Also called when a new candidate is hovered or a drop happens, so a pending dwell tick
        /// cannot arm a stale card.
        /// </summary>
        private void ClearClipTarget()
        {
            _clipTimer?.Stop();
            if (_clipCandidate != null)
            {
                // Only borders tagged ClipTargetTag are removed, which leaves the pile sheets
                // drawn by DressPile in place.
                var stale = _clipCandidate.Children.OfType<Border>()
                    .Where(b => Equals(b.Tag, ClipTargetTag)).ToList();
                foreach (var b in stale)
                {
                    _clipCandidate.Children.Remove(b);
                }
            }
            _clipCandidate = null;
            _clipArmed = false;
        }

        /// <summary>
        /// Adds a halo that reaches 4 pixels beyond the card, with a centred label; its tag lets
        /// ClearClipTarget find and remove it.
        /// </summary>
        private static void ShowClipTarget(CorkboardCardView target)
        {
            var clip = CorkboardUi.InkGaltaroBlue;
            var tag = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 6,
                Children =
                {
                    new FontIcon
                    {
                        Glyph = "\uE723",
                        FontSize = 14,
                        Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
                    },
                    new TextBlock
                    {
                        Text = "Release to clip together",
                        FontSize = 12,
                        FontWeight = FontWeights.SemiBold,
                        Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
                    },
                },
            };
            var halo = new Border
            {
                Tag = ClipTargetTag,
                BorderBrush = CorkboardUi.Brush(clip),
                BorderThickness = new Thickness(3),
                CornerRadius = new CornerRadius(3),
                Background = new SolidColorBrush(clip) { Opacity = 0.14 },
                Margin = new Thickness(-4),
                IsHitTestVisible = false,
                Child = new Border
                {
                    Background = CorkboardUi.Brush(clip),
                    CornerRadius = new CornerRadius(12),
                    Padding = new Thickness(10, 4, 12, 5),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    Child = tag,
                },
            };
            AutomationProperties.SetAutomationId(halo, ClipTargetTag);
            target.Children.Add(halo);
        }

        /// <summary>
        /// The position must be in this control's coordinates, because each view's bounds are
        /// transformed into them. Cards that cannot pile, unmeasured views and cards already in the
        /// dragged card's pile are excluded. When several overlap, the highest ZIndex wins.
        /// </summary>
        private CorkboardCardView ClipTargetAt(CorkboardCardView dragged, Point position)
            => CanPile(dragged.Card)
                ? _views.Values
                        .Where(v => v != dragged
                                    && v.ActualWidth > 0
                                    && CanPile(v.Card)
                                    && RootOf(v.Card) != RootOf(dragged.Card))
                        .Where(v => v.TransformToVisual(this).TransformBounds(
                                        new Rect(0, 0, v.ActualWidth, v.ActualHeight)).Contains(position))
                        .OrderByDescending(Canvas.GetZIndex)
                        .FirstOrDefault()
                : null;

        private void TrackClipTarget(CorkboardCardView dragged, Point position)
        {
            var hit = ClipTargetAt(dragged, position);
            // Staying over the same card keeps the running timer, so the dwell is not restarted on
            // every move.
            if (hit == _clipCandidate)
            {
                return;
            }
            // Moving to a different card, or off all cards, drops the old halo and disarms the
            // clip.
            ClearClipTarget();
            if (hit == null)
            {
                return;
            }
            _clipCandidate = hit;
            // The highlight only appears once the cursor has dwelt on a
            // paper long enough to mean it (ClipDwell): until then the
            // dragged paper is simply left where it lands.
            if (_clipTimer == null)
            {
                // The timer is created once and reused; the same handler serves every candidate
                // because it reads _clipCandidate when it fires.
                _clipTimer = new DispatcherTimer { Interval = ClipDwell };
                _clipTimer.Tick += (_, _) => Timer_Tick();
            }
            _clipTimer.Start();

            void Timer_Tick()
            {
                // Stopped at once so it fires only once per dwell; it arms nothing if the drag
                // ended or the candidate was cleared meanwhile.
                _clipTimer.Stop();
                if (_clipCandidate == null || !_dragging)
                {
                    return;
                }
                _clipArmed = true;
                ShowClipTarget(_clipCandidate);
            }
        }

        // Releasing over a paper while the clip is shown joins the two into one
        // pile; releasing anywhere else lets it go to rest where it landed.
        private bool DropOnCard(CorkboardCardView dragged, Point position)
        {
            // A card that is hovered but not yet armed counts as no target.
            var target = _clipArmed ? _clipCandidate : null;
            ClearClipTarget();
            var card = dragged.Card;

            if (target == null)
            {
                // A paper released over another paper of its own open stack
                // goes back in rather than off alone.
                var root = _fannedPile;
                // Returns false unless the card belongs to the fanned pile and is released over
                // another visible member of that pile; false leaves the drop for the caller to
                // handle.
                if (root is not int fanned
                    || RootOf(card) != fanned
                    || !_views.Values.Any(v => v != dragged
                                               && RootOf(v.Card) == fanned
                                               && v.ActualWidth > 0
                                               && v.TransformToVisual(this).TransformBounds(
                                                      new Rect(0, 0, v.ActualWidth, v.ActualHeight)).Contains(position)))
                {
                    return false;
                }
                // Rendering again puts the card back in its fan slot, because LayOutFan places
                // members from their pile order, not from where the card was dropped.
                Render();
                return true;
            }

            // Dragging a collapsed pile top moves its whole pile; any other card moves alone.
            var members = _pileCounts.ContainsKey(card.Id)
                ? PileMembers(RootOf(card))
                : new List<CorkboardCardDto> { card };
            // A single card is taken out of its current pile first, so it does not stay linked to
            // its old root.
            if (!_pileCounts.ContainsKey(card.Id))
            {
                LeavePileLocally(card);
            }
            // Members join the target's root, so dropping onto a pile member joins that whole
            // pile.
            ClipInto(members, target.Card, RootOf(target.Card));
            return true;
        }

        /// <summary>
        /// Turns every member of a pile into a lone card, saving the new positions and order and
        /// offering undo.
        /// </summary>
        private void UnclipAll(int root)
        {
            var members = PileMembers(root);
            if (members.Count < 2)
            {
                return;
            }
            // Taken before any field changes, so undo can restore the pile as it was.
            var before = SnapshotPile(members);

            // Uses the same offsets as LayOutFan, so each card stays where the fan showed it. With
            // an X step of 20 and the top at X 100, a three-card pile lands at 100, 120 and 140.
            var topPose = members[^1];
            for (var i = 0; i < members.Count; i++)
            {
                var member = members[i];
                member.StackId = 0;
                member.X = (int)Math.Round(topPose.X + i * FanStepX);
                member.Y = (int)Math.Round(topPose.Y + i * FanStepY);
                // New z-orders are handed out bottom to top, which keeps the pile's stacking
                // order.
                member.ZOrder = NextZOrder();
                MarkLayoutDirty(member);
            }
            // The fan is cleared only if it was this pile; another open fan is left as it is.
            if (_fannedPile == root)
            {
                _fannedPile = null;
            }
            Render();
            UpdateSurfaceSize();
            OfferUndoPile($"{members.Count} cards unclipped", "CorkUndoUnclipAll", before);
        }
    }
}
