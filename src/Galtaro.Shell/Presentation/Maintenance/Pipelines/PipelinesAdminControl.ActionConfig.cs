/*
 * Builds the editing controls for one pipeline stage action, choosing them by the action's type
 * and binding each control to a key in the action's string-valued Config dictionary.
 * AddActionSettings appends those controls and their explanatory captions to the card panel it is
 * given. The helper builders receive that dictionary, the key and, in most cases, the changed
 * callback, while the inline check box and text boxes write the dictionary themselves and then
 * call changed. The keys written here are the ones ActionSummary reads back, so a renamed key has
 * to change in both places. An action type with no case below gets no settings at all.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Presentation.Corkboard;
using Galtaro.Shell.Presentation.Opportunities;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines
{
    public sealed partial class PipelinesAdminControl
    {
        // --- per-action settings, one control per setting the action reads ---

        private void AddActionSettings(StackPanel card, PipelineStageActionDto action, Action changed)
        {
            // Every control below reads its starting value from cfg and writes edits back under
            // its key as text, for example "true" or "false" for the tag check box.
            var cfg = action.Config;
            switch (action.ActionType)
            {
                case PipelineStageActionTypeEnum.AssignOwner:
                    // A choice with a null value is the unset default: the summary reads any
                    // source other than salesRep (compared case-insensitively), including an
                    // absent one, as a specific user.
                    card.Children.Add(CfgChoice(cfg, "source", "Owner", new List<Choice>
                    {
                        new("A specific user", null), new("Sales rep on the order", "salesRep"),
                    }, changed));
                    // The user id box is shown in both modes, with min 1 and allowGuid false. The
                    // summary prints the stored text as it is, or "(not chosen)" when the key is
                    // absent.
                    card.Children.Add(CfgInt(cfg, "userId", "User id (for a specific user)", changed, min: 1, allowGuid: false));
                    card.Children.Add(Caption("Sales rep: the rep on an order linked to the opportunity, or on the order its battery plan was sold on."));
                    break;

                case PipelineStageActionTypeEnum.StartEventPlan:
                    // The by-order-type mode is the whole "order ready, plan starts" automation, so the
                    // switch that picks it is never more than one click away from the picked-plan box.
                    var startMode = CfgChoice(cfg, "source", "Which plan", new List<Choice>
                    {
                        new("A specific event plan", null), new("The plan named like the order's type", "orderType"),
                    }, changed);
                    // A fixed automation id lets UI automation find this switch however its header
                    // text changes.
                    AutomationProperties.SetAutomationId(startMode, "PipeEventPlanSource");
                    card.Children.Add(startMode);
                    // Not required, because the order-type mode picks no plan; the summary falls
                    // back to "(not chosen)" here.
                    card.Children.Add(CfgLookup(cfg, "eventPlanId", "Event plan (for a specific plan)", _eventPlans, required: false, changed));
                    card.Children.Add(Caption("Run for a posted order, the plan starts on the order's date and is recorded against the order, once. Named like the order's type: an order type with no plan of the same name starts nothing."));
                    break;

                case PipelineStageActionTypeEnum.Message:
                    // The same templateId key is used by the review-request action further down;
                    // each action has one type, so the two never meet in one dictionary.
                    card.Children.Add(CfgLookup(cfg, "templateId", "Message template", _messageTemplates, required: true, changed));
                    // The link is added only when an integer id is already stored at the time the
                    // card is built, and its click opens the id captured then; a template picked
                    // later changes the link only once the card is built again.
                    if (CfgIntValue(cfg, "templateId") is { } chosenTemplate)
                    {
                        var templatesHost = FindMaintenanceHost();
                        // With no maintenance host there is no link, and the rest of the card is
                        // built as usual.
                        if (templatesHost is not null)
                        {
                            var openTemplate = new HyperlinkButton { Content = "Open template", Padding = new Thickness(0), MinHeight = 0 };
                            ToolTipService.SetToolTip(openTemplate,
                                "Opens this message template for editing. This pipeline stays open in its own tab.");
                            // Opens the screen registered as "maintenance.templates", passing the
                            // captured id as text.
                            openTemplate.Click += (_, _) => templatesHost.Open("maintenance.templates", "Message templates", chosenTemplate.ToString());
                            card.Children.Add(openTemplate);
                        }
                    }
                    // The summary checks this key only when no templateId is stored, and matches
                    // "RenewBatteryPlan" case-insensitively; the null entry leaves it unset, which
                    // reads as sending nothing.
                    card.Children.Add(CfgChoice(cfg, "templateKey", "If none is picked", new List<Choice>
                    {
                        new("Send nothing", null), new("The first Renew Battery Plan template", "RenewBatteryPlan"),
                    }, changed));
                    // All three options carry a value, but the summary reads a missing or unknown
                    // channel as text, so an untouched action is described as sending SMS.
                    card.Children.Add(CfgChoice(cfg, "channel", "Send by", new List<Choice>
                    {
                        new("Text message (SMS)", "sms"), new("Email", "email"), new("Text and email", "both"),
                    }, changed));
                    // Blank leaves the line to be chosen automatically; a value must be a whole
                    // number of at least 1.
                    card.Children.Add(CfgInt(cfg, "fromSmsNumber", "SMS line id (blank = automatic)", changed, min: 1, allowGuid: false));
                    card.Children.Add(Caption("Sends to the customer when an opportunity enters this stage. Contacts who opted out, or have not opted in to this kind of message, are skipped."));
                    break;

                case PipelineStageActionTypeEnum.ReturnToQueue:
                    card.Children.Add(CfgLookup(cfg, "queueId", "Call list (Action Queue)", _queues, required: true, changed));
                    card.Children.Add(Caption("Puts the opportunity (or its customer) back on the queue this stage is worked from. A snooze chosen in that queue pauses the opportunity."));
                    break;

                case PipelineStageActionTypeEnum.SetTag:
                    card.Children.Add(CfgLookup(cfg, "tagId", "Tag", _entityTags, required: false, changed));
                    // Only "true", in any case, starts the box ticked; an absent key or any other
                    // text leaves it clear.
                    var remove = new CheckBox
                    {
                        Content = "Remove instead of add",
                        IsChecked = string.Equals(cfg.GetValueOrDefault("remove"), "true", StringComparison.OrdinalIgnoreCase),
                    };
                    // Writes "false" on untick instead of removing the key, and the summary treats
                    // both the same way.
                    remove.Click += (_, _) => { cfg["remove"] = remove.IsChecked == true ? "true" : "false"; changed(); };
                    card.Children.Add(remove);
                    break;

                case PipelineStageActionTypeEnum.DraftOrder:
                    card.Children.Add(CfgLookup(cfg, "orderTypeId", "Order type", _orderTypes, required: false, changed));
                    card.Children.Add(Caption("Creates an unposted order; a person posts it."));
                    break;

                case PipelineStageActionTypeEnum.RequestReview:
                    card.Children.Add(CfgChoice(cfg, "provider", "Ask through", new List<Choice>
                    {
                        new("Automatic: Birdeye if it covers the appointment, else the link", "auto"),
                        new("Birdeye only", "birdeye"), new("The review link only", "link"),
                    }, changed));
                    // An absent reviewUrl shows as an empty box; the placeholder only hints at the
                    // expected scheme.
                    var url = new TextBox
                    {
                        Header = "Review link (your Google review page, or wherever you collect reviews)",
                        Text = cfg.GetValueOrDefault("reviewUrl") ?? string.Empty,
                        PlaceholderText = "https://",
                        MaxLength = 500,
                        Style = Res<Style>("GaltaroFieldTextBoxStyle"),
                    };
                    AutomationProperties.SetAutomationId(url, "PipeReviewUrl");
                    // The text is trimmed on every change, so the stored link never has
                    // surrounding spaces, even though the box still shows them. A blank link makes
                    // the summary say that nothing is sent.
                    url.TextChanged += (_, _) => { cfg["reviewUrl"] = url.Text.Trim(); changed(); };
                    card.Children.Add(url);
                    // Required here as well, alongside the channel choice that follows; both use
                    // the same keys as the Message action.
                    card.Children.Add(CfgLookup(cfg, "templateId", "Message template (a Review Request template)", _messageTemplates, required: true, changed));
                    card.Children.Add(CfgChoice(cfg, "channel", "Send by", new List<Choice>
                    {
                        new("Text message (SMS)", "sms"), new("Email", "email"), new("Text and email", "both"),
                    }, changed));
                    card.Children.Add(Caption("Asks the appointment's contact for a review. Without a link nothing is sent. An appointment the Birdeye export already covers is left to Birdeye, so the customer is asked once."));
                    break;

                case PipelineStageActionTypeEnum.ReportToLeadProvider:
                    // Here the provider key holds free text, while the review-request case stores
                    // a fixed choice under the same key. Its meaning therefore depends on the
                    // action type.
                    var provider = new TextBox
                    {
                        Header = "Provider (as on the lead's link, e.g. HomeDepot)",
                        Text = cfg.GetValueOrDefault("provider") ?? string.Empty,
                        MaxLength = 50,
                        Style = Res<Style>("GaltaroFieldTextBoxStyle"),
                    };
                    AutomationProperties.SetAutomationId(provider, "PipeReportProvider");
                    // Trimmed on each change; the summary needs both this and a milestone to be
                    // non-blank before it names the provider.
                    provider.TextChanged += (_, _) => { cfg["provider"] = provider.Text.Trim(); changed(); };
                    card.Children.Add(provider);
                    // Each option stores the enum member's name and shows MilestoneWords of that
                    // name, and the summary passes the stored name through MilestoneWords again,
                    // so the label matches.
                    var milestone = CfgChoice(cfg, "milestone", "Milestone",
                        Enum.GetValues<ProviderMilestoneEnum>().Select(m => new Choice(OpportunityUi.MilestoneWords(m.ToString()), m.ToString())).ToList(), changed);
                    AutomationProperties.SetAutomationId(milestone, "PipeReportMilestone");
                    card.Children.Add(milestone);
                    card.Children.Add(Caption("Tells the provider the lead came from that it reached this milestone. It is sent in the background, so the move never waits on the provider. A lead that did not come from this provider is skipped."));
                    break;

                case PipelineStageActionTypeEnum.PinToCorkboard:
                    // The recipient decides whose Corkboard the card lands on: the opportunity's owner (a
                    // manager pinning a stuck deal, or a rule that needs nobody named), or a named user.
                    var pinUser = CfgChoice(cfg, "recipient", "Whose Corkboard", new List<Choice>
                    {
                        new("The opportunity's owner", null), new("A specific user", "user"),
                    }, changed);
                    // Null means the opportunity's owner; the summary uses the userId below only
                    // when recipient is "user".
                    AutomationProperties.SetAutomationId(pinUser, "PipePinRecipient");
                    card.Children.Add(pinUser);
                    // Shares the userId key and limits with AssignOwner.
                    card.Children.Add(CfgInt(cfg, "userId", "User id (for a specific user)", changed, min: 1, allowGuid: false));
                    card.Children.Add(PinText(cfg, "title", "Card title", "Follow up with {CustomerName}", 64, "PipePinTitle"));
                    card.Children.Add(PinText(cfg, "note", "Note on the card", "{OpportunityName} is waiting in {StageName}.", 1000, "PipePinNote", multiline: true));
                    card.Children.Add(Caption("Fields: {CustomerName}, {OpportunityName}, {PipelineName}, {StageName}, {OwnerName}, {Value}, {Source}. A blank title uses the opportunity's name."));
                    // Min 0 allows 0, which the summary describes as due the same day; blank means
                    // no due date.
                    card.Children.Add(CfgInt(cfg, "dueDays", "Due in days (blank = no due date)", changed, min: 0, allowGuid: false));
                    card.Children.Add(PinText(cfg, "folder", "Folder on their board (blank = My board)", "Deals", 64, "PipePinFolder"));
                    // The null first entry keeps the record's own color. Each palette entry after
                    // it stores its Hex under color and is labelled with its Name.
                    var palette = new List<Choice> { new("The record's own color", null) };
                    palette.AddRange(CorkboardUi.Palette.Select(c => new Choice(c.Name, c.Hex)));
                    card.Children.Add(CfgChoice(cfg, "color", "Card color", palette, changed));
                    card.Children.Add(Caption(
                        "The card links to the customer (or the appointment or order the item tracks), is written in green as coming " +
                        "from this pipeline, and goes to the Done pile when the item leaves this stage. Someone without the Use the " +
                        "Corkboard permission gets no card. With a time-in-stage rule into this stage, a stuck deal pins itself to a " +
                        "manager's board."));
                    break;
            }
        }
    }
}
