/*
 * Turns a stage action's Config into a one-line phrase for the admin list, reading the same keys
 * the settings editor writes. Each case supplies wording for absent keys, so a half-configured
 * action still reads as a sentence that says what is missing. Names of chosen records come from
 * the same lookup lists the editor uses. Types with no case fall back to
 * OpportunityUi.ActionWords.
 */
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Presentation.Opportunities;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines
{
    public sealed partial class PipelinesAdminControl
    {
        // --- action summary ---

        private string ActionSummary(PipelineStageActionDto action)
        {
            var cfg = action.Config;
            switch (action.ActionType)
            {
                case PipelineStageActionTypeEnum.Message:
                {
                    // The value is lowercased first. Null, "sms" or any unknown value gives
                    // "text"; for example "BOTH" gives "text and email".
                    var channel = cfg.GetValueOrDefault("channel")?.ToLowerInvariant() switch
                    {
                        "email" => "email",
                        "both" => "text and email",
                        _ => "text",
                    };
                    // A stored template id takes precedence even when templateKey is also set.
                    // Without an id, the Renew Battery Plan key is matched case-insensitively;
                    // otherwise the phrase says no template was chosen.
                    var template = CfgIntValue(cfg, "templateId") is not null
                        ? Lookup(_messageTemplates, "templateId", string.Empty, cfg)
                        : string.Equals(cfg.GetValueOrDefault("templateKey"), "RenewBatteryPlan", StringComparison.OrdinalIgnoreCase)
                            ? "the first Renew Battery Plan template"
                            : "no template chosen";
                    return "Sends “" + template + "” by " + channel;
                }

                case PipelineStageActionTypeEnum.ReturnToQueue:
                    // With no queue id, the phrase describes the action putting the item back on
                    // its opportunity queues instead of naming a list.
                    return CfgIntValue(cfg, "queueId") is not null
                        ? "Call list: " + Lookup(_queues, "queueId", string.Empty, cfg)
                        : "Puts it back on its opportunity queues";

                case PipelineStageActionTypeEnum.AssignOwner:
                    // Any source other than salesRep, including an absent one, reads as a specific
                    // user, and the raw userId text is printed.
                    return string.Equals(cfg.GetValueOrDefault("source"), "salesRep", StringComparison.OrdinalIgnoreCase)
                        ? "Owner: the sales rep on the order"
                        : "Owner: user " + (cfg.GetValueOrDefault("userId") ?? "(not chosen)");

                case PipelineStageActionTypeEnum.StartEventPlan:
                    return string.Equals(cfg.GetValueOrDefault("source"), "orderType", StringComparison.OrdinalIgnoreCase)
                        ? "Starts the event plan named like the order's type"
                        : "Starts event plan: " + Lookup(_eventPlans, "eventPlanId", "(not chosen)", cfg);

                case PipelineStageActionTypeEnum.SetTag:
                    // Only "true", in any case, reads as Removes; anything else, including an
                    // absent key, reads as Adds.
                    return (string.Equals(cfg.GetValueOrDefault("remove"), "true", StringComparison.OrdinalIgnoreCase) ? "Removes" : "Adds") + " tag: "
                        + Lookup(_entityTags, "tagId", "(not chosen)", cfg);

                case PipelineStageActionTypeEnum.DraftOrder:
                    return "Creates a draft order: " + Lookup(_orderTypes, "orderTypeId", "(type not chosen)", cfg);

                case PipelineStageActionTypeEnum.RequestReview:
                {
                    // The fallback sentence names the rule, because a review that cannot fall back
                    // (no link yet) reads as a silent failure instead.
                    var provider = cfg.GetValueOrDefault("provider")?.ToLowerInvariant();
                    // "birdeye" returns early because no link is involved. Any other value,
                    // including "auto" or an absent provider, takes the automatic wording below
                    // unless it is "link".
                    if (provider == "birdeye")
                        return "Review: left to Birdeye";
                    // A whitespace-only link counts as none, which matches the trimmed text the
                    // editor stores.
                    var fallback = string.IsNullOrWhiteSpace(cfg.GetValueOrDefault("reviewUrl"))
                        ? "no review link yet, so nothing is sent"
                        : "sends the review link";
                    return provider == "link"
                        ? "Review: " + fallback
                        : "Review: Birdeye if it covers the appointment, else " + fallback;
                }

                case PipelineStageActionTypeEnum.ReportToLeadProvider:
                {
                    var prov = cfg.GetValueOrDefault("provider");
                    var m = cfg.GetValueOrDefault("milestone");
                    // Both values must be non-blank. Otherwise the action is shown as not set up,
                    // so the phrase never has half its parts.
                    return !string.IsNullOrWhiteSpace(prov) && !string.IsNullOrWhiteSpace(m)
                        ? "Reports “" + OpportunityUi.MilestoneWords(m) + "” to " + prov
                        : "Reports to the lead's provider (not set up yet)";
                }

                case PipelineStageActionTypeEnum.PinToCorkboard:
                {
                    // Whose board it lands on is the one thing an admin must be able to read at a
                    // glance, so it leads the phrase.
                    var whose = string.Equals(cfg.GetValueOrDefault("recipient"), "user", StringComparison.OrdinalIgnoreCase)
                        ? "user " + (cfg.GetValueOrDefault("userId") ?? "(not chosen)")
                        : "the owner";
                    var title = cfg.GetValueOrDefault("title");
                    var dueDays = CfgIntValue(cfg, "dueDays");
                    // Worked values: absent gives an empty string, 0 gives ", due the same day", 1
                    // gives ", due in 1 day", and 3 gives ", due in 3 days".
                    var due = dueDays is not { } d ? string.Empty
                        : d == 0 ? ", due the same day"
                        : $", due in {d} day{(d == 1 ? "" : "s")}";
                    // The title is shown raw, with any {Field} names unreplaced, and is left out
                    // when blank. For example, recipient "user", userId "12", title "Call back"
                    // and dueDays 2 give: Pins a card to the Corkboard of user 12: “Call back”,
                    // due in 2 days.
                    return "Pins a card to the Corkboard of " + whose + (string.IsNullOrWhiteSpace(title) ? string.Empty : ": “" + title + "”") + due;
                }

                default:
                    // Covers every action type without its own case above.
                    return OpportunityUi.ActionWords(action.ActionType);
            }
        }
    }
}
