using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Presentation.Opportunities;

namespace Galtaro.Shell.Presentation.Corkboard {
    /// <summary>
    /// The corkboard: the current user's cards, each filed in a folder tab.
    /// </summary>
    public sealed partial class CorkboardControl : UserControl {
        /// <summary>One entry of a card's stage menu. An option that still
        /// misses fields is listed with them but stays disabled; choosing an
        /// enabled option moves the card's deal to that stage.</summary>
        private MenuFlyoutItem CreateStageMoveItem(CorkboardCardDto card, CardStageMenu data,
                string text, string automationId, OpportunityMoveOptionDto? option, bool isCurrent) {
            // A null option or null MissingFields counts as nothing missing; only a non-empty list
            // adds the field text and disables the item.
            bool missing = option?.MissingFields is { Count: > 0 };
            var item = new ToggleMenuFlyoutItem {
                Text = missing ? text + " (" + OpportunityUi.MissingText(option!) + ")" : text,
                IsChecked = isCurrent,
                IsEnabled = option != null && !missing,
            };
            AutomationProperties.SetAutomationId(item, automationId);
            if (option != null) {
                // The handler captures this non-null local, so it never needs the null-forgiving
                // operator on option.
                OpportunityMoveOptionDto chosen = option;
                item.Click += async (_, __) => {
                    // The item is a toggle, so a click flips IsChecked; clearing it keeps the
                    // check mark off until the board reflects the move.
                    item.IsChecked = false;
                    // A false result stops the move, and AfterCardMenuAction is skipped too.
                    if (!await BeforeCardMenuActionAsync(card, automationId)) {
                        return;
                    }
                    await MoveDealAsync(card, data.Opportunity, chosen);
                    AfterCardMenuAction();
                };
            }
            return item;
        }

        /// <summary>True when the option leads to a stage outside the menu's
        /// own stage list.</summary>
        private static bool TargetsOtherStage(CardStageMenu data, OpportunityMoveOptionDto option) {
            // An empty stage list makes every option count as another stage.
            return data.Stages.All(s => s.Id != option.ToStageId);
        }

        /// <summary>Matches the cards of a folder that are not done yet.</summary>
        private static Func<CorkboardCardDto, bool> OpenCardIn(int folderId) {
            // A card with any DoneTime, even in this folder, is left out.
            return c => !c.DoneTime.HasValue && c.FolderId == folderId;
        }

        private void OnFolderTabClick(int folderId) {
            SelectTab(folderId);
        }

        private void RenameFolderTab(Button button, int folderId, string name) {
            ShowFolderNameFlyout(button, name, newName => RenameFolderAsync(folderId, newName));
        }

        private async void DeleteFolderTab(int folderId) {
            await DeleteFolderAsync(folderId);
        }
    }
}
