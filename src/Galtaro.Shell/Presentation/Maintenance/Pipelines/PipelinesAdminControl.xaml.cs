/*
 * Handles a pipeline editor's shared-catalog publishing and draws its timeline diagram.
 * LoadCatalogAccessAsync asks the server whether this user may publish and sets _canPublish, which
 * UpdatePublish and the publish button depend on. The publish flyout fills its fields from a
 * matching catalog entry or from _current, and confirming or removing an entry drops the cached
 * _templates list and its rendered rows. RebuildDiagram resets the canvas and the drag and
 * selection state it shares with the surface's gestures, then lays out _current with
 * PipelineTimelineLayout and places stages, tags, edges and decision diamonds. DecisionQuestion
 * turns a decision's rules into the wording the diamond and the side panel share.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Automation;
using Windows.Foundation;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Galtaro.Api.Client.Infrastructure;

using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

public sealed partial class PipelinesAdminControl : UserControl, IClosableControl
{
    /// <summary>
    /// Set once by LoadCatalogAccessAsync; while false the publish button stays collapsed and
    /// UpdatePublish changes nothing.
    /// </summary>
    private bool _canPublish;

    private const string GlyphUp = "\uE70E";
    private const string GlyphDown = "\uE70D";
    private const string GlyphDelete = "\uE74D";
    private const string DefaultEntryQuery = "pipeline.appointments.upcoming";

    private Action? _refreshActionSummary;
    private readonly IGaltaroClient _client;
    private readonly ICacheService _cache;
    private List<PipelineTemplateDto>? _templates;
    private PipelineDto? _current;
    private bool _loading;
    private bool _suppressSelection;
    private bool _diagramMode;
    private PipelineStageDto? _pendingRemoveStage;

    private async System.Threading.Tasks.Task LoadCatalogAccessAsync()
    {
        // Any failure of the access check counts as no permission, so the button is hidden rather
        // than shown and then failing.
        try { _canPublish = await _client.GaltaroTenant.Pipelines.CanPublishToCatalogAsync(); }
        catch (Exception) { _canPublish = false; }
        PublishButton.Visibility = _canPublish ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Publish needs a pipeline that exists: the menu stays greyed on a
    /// brand new one or while the open one carries unsaved edit.
    /// </summary>
    private void UpdatePublish(bool dirty)
    {
        if (!_canPublish) return;
        // An Id above zero marks a saved pipeline: a new one with Id 0, or any pipeline with
        // unsaved edits, leaves the button disabled.
        PublishButton.IsEnabled = _current is { Id: > 0 } && !dirty;
        ToolTipService.SetToolTip(PublishButton, PublishButton.IsEnabled
            ? "Support: offer this pipeline to every account under From template."
            : "Save the pipeline first. The catalog gets the saved version.");
    }

    /// <summary>
    /// For example, capabilities ["Sms", "Voice"] give "Only for accounts with Sms or Voice"; an
    /// empty list means no restriction.
    /// </summary>
    private static string CatalogCaption(PipelineTemplateDto template)
        => template.Capabilities.Count == 0
            ? "Offered to every account"
            : $"Only for accounts with {string.Join(" or ", template.Capabilities)}";

    private void PublishFlyout_Opening(object sender, object e)
    {
        if (_current is null) return;
        // A catalog entry whose key matches the pipeline's TemplateKey, ignoring case, is being
        // republished, so its name, description and capabilities prefill the form. With no match,
        // or with _templates not loaded, the pipeline's own values are used.
        var existing = _templates?.FirstOrDefault(t =>
            t.IsCatalog && string.Equals(t.Key, _current.TemplateKey, StringComparison.OrdinalIgnoreCase));
        PublishNameBox.Text = existing?.Name ?? _current.Name;
        PublishDescriptionBox.Text = existing?.Description ?? _current.Description ?? string.Empty;
        PublishCapabilitiesBox.Text = existing is null ? string.Empty : string.Join(", ", existing.Capabilities);
        PublishIntro.Text = "Administrators of every account will find it under From template. The "
                            + "pipelines this one hands off to go with it, and so do its message "
                            + "templates' text and its call lists. Publishing again under the same "
                            + "name replaces the entry; pipelines already copied are not changed.";
        // Clears any error left by an earlier attempt and re-enables confirm, which a failed or
        // finished request may have changed.
        PublishBar.IsOpen = false;
        PublishConfirmButton.IsEnabled = true;
    }

    private async void PublishConfirm_Click(object sender, RoutedEventArgs e)
    {
        // Kept in a local so the request uses the pipeline that was open when the user clicked,
        // even if _current changes during the await.
        var current = _current;
        if (current is not { Id: > 0 }) return;
        // Blocks a second submit while the request runs; only the failure path turns it back on.
        PublishConfirmButton.IsEnabled = false;
        try
        {
            // Capabilities text "Sms, , Voice" becomes ["Sms", "Voice"], because trimmed entries
            // that end up blank are dropped.
            var result = await _client.GaltaroTenant.Pipelines.PublishToCatalogAsync(current.Id,
                new PipelineCatalogPublishRequestDto
                {
                    Name = PublishNameBox.Text.Trim(),
                    Description = PublishDescriptionBox.Text.Trim(),
                    Capabilities = PublishCapabilitiesBox.Text
                        .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList()
                });
            // The cached template list and its rows no longer match the catalog, so both are
            // discarded.
            _templates = null;
            TemplatePanel.Children.Clear();
            PublishFlyout.Hide();
            var text = result.Replaced
                ? $"\"{result.Template.Name}\" in the shared catalog was replaced with this pipeline."
                : $"\"{result.Template.Name}\" is now in the shared catalog.";
            // Server notes are added under the main sentence, one bullet line each.
            ShowNotice(result.Notes.Count == 0
                ? text
                : $"{text}\n{string.Join("\n", result.Notes.Select(n => $"• {n}"))}");
        }
        catch (Exception ex)
        {
            // The error stays inside the open flyout, with confirm enabled again so the user can
            // correct the fields and retry.
            PublishBar.Severity = InfoBarSeverity.Error;
            PublishBar.Message = ex.Message;
            PublishBar.IsOpen = true;
            PublishConfirmButton.IsEnabled = true;
        }
    }

    /// <summary>
    /// Taking an entry off the shelf leaves the pipelines already copied
    /// from it in their accounts.
    /// </summary>
    private HyperlinkButton BuildRemoveFromCatalog(PipelineTemplateDto template)
    {
        var remove = new HyperlinkButton
        {
            Content = "Remove from catalog",
            Padding = new Thickness(0),
            MinHeight = 0,
            Margin = new Thickness(4, -2, 0, 4)
        };
        AutomationProperties.SetAutomationId(remove, $"PipeTemplateRemove_{template.Key}");
        ToolTipService.SetToolTip(remove,
            "Support: stops offering this entry. Pipelines already copied from it stay.");
        // Captured per button: the first click only rewords the link as a confirmation, and the
        // second click sends the removal. It is never reset.
        var asked = false;
        remove.Click += async (_, _) =>
        {
            if (!asked)
            {
                asked = true;
                remove.Content = "Click again to remove it for every account";
                return;
            }
            // Disabled for the call; on failure it stays disabled and shows the error message in
            // place of its caption.
            remove.IsEnabled = false;
            try
            {
                await _client.GaltaroTenant.Pipelines.RemoveFromCatalogAsync(template.Key);
                _templates = null;
                TemplatePanel.Children.Clear();
                TemplateFlyout.Hide();
            }
            catch (Exception ex) { remove.Content = ex.Message; }
        };
        return remove;
    }

    private void ShowCopyNotes(List<string> notes)
    {
        // Nothing is shown when the copy needed no manual follow-up.
        if (notes.Count == 0) return;
        ShowNotice($"Copied. Finish these by hand:\n" + string.Join("\n", notes.Select(n => $"• {n}")));
    }


    // ------------------------------------------------------------------
    // Diagram
    // ------------------------------------------------------------------

    private const double DragThreshold = 4.0;

    /// <summary>
    /// Layout from the last RebuildDiagram; null when no pipeline is open. BuildDecisionSection
    /// reads its decisions.
    /// </summary>
    private PipelineTimeline? _timeline;
    private bool _openActionsOnSelect;
    private PipelineStageDto? _selStage;
    private PipelineTransitionDto? _selRule;

    private void RebuildDiagram()
    {
        // Every element and every lookup that points at old elements is cleared first, including a
        // half-drawn link, because nothing from the previous layout survives.
        DiagramCanvas.Children.Clear();
        _nodes.Clear();
        _diamonds.Clear();
        _linkFrom = null;
        _linkLine = null;
        _timeline = null;
        if (_current is null) { return; }

        var timeline = PipelineTimelineLayout.Build(_current, _pipelines, Metrics);
        _timeline = timeline;
        // The canvas is never smaller than 600 by 300, even for an empty or one-step pipeline.
        DiagramCanvas.Width = Math.Max(600, timeline.Width);
        DiagramCanvas.Height = Math.Max(300, timeline.Height);
        // The band goes in at z-index -1 so it sits behind everything drawn after it.
        if (timeline.HasBand) DrawBand(timeline.BandRect);

        foreach (var node in timeline.Nodes)
        {
            // Any kind other than Stage or HandOffOut is drawn as an incoming hand-off; the cast
            // gives the switch a common result type.
            var element = node.Kind switch
            {
                TimelineNodeKind.Stage => BuildStageNode(node),
                TimelineNodeKind.HandOffOut => BuildHandOffOut(node),
                _ => (FrameworkElement)BuildHandOffIn(node)
            };
            // Nodes sit at z-index 10, above decision diamonds at 4 and the band at -1.
            Place(element, node.Rect.X, node.Rect.Y, zIndex: 10);
            if (node.HasTags) DrawTags(node);
        }

        foreach (var edge in timeline.Edges) DrawEdge(edge);
        foreach (var decision in timeline.Decisions) DrawDecision(decision);
    }

    /// <summary>
    /// A decision's question is the call list it runs, which is not part
    /// of the decision's own model - it is the outcome queue every one of
    /// its rules answers.
    /// </summary>
    private string? DecisionQuestion(TimelineDecision decision)
    {
        // Each rule's "outcomeId" setting is parsed and mapped to its queue through
        // _outcomeQueues; missing, unparsable or unknown ids are dropped and duplicates merged.
        // For example, two rules naming outcomes whose queue is "Callbacks" give one question.
        var questions = decision.Rules
            .Select(r => r.TriggerConfig.GetValueOrDefault("outcomeId"))
            .Select(id => int.TryParse(id, out var outcomeId)
                ? _outcomeQueues.GetValueOrDefault(outcomeId) : null)
            .Where(q => q is not null).Distinct().ToList();
        // Zero questions give generic wording, one names the queue, and several give null, which
        // makes DrawDecision and BuildDecisionSection skip the decision.
        return questions.Count switch
        {
            0 => "the call list outcome",
            1 => $"the outcome on {questions[0]}",
            _ => null
        };
    }

    private FrameworkElement? BuildDecisionSection(PipelineStageDto stage)
    {
        // Without a built timeline, or with no decision for this stage, the panel gets no decision
        // section.
        var decision = _timeline?.Decisions.FirstOrDefault(d => d.Stage == stage);
        if (decision is null || DecisionQuestion(decision) is not string question) return null;
        var section = new StackPanel { Spacing = 2, Margin = new Thickness(0, 0, 0, 12) };
        AutomationProperties.SetAutomationId(section, "PipeSelDecision");
        section.Children.Add(new TextBlock { Text = "Decision", Style = Res<Style>("GaltaroSectionHeaderTextStyle") });
        section.Children.Add(new TextBlock
        {
            Text = $"Decided by {question}. Click an answer to edit its rule.",
            Style = Res<Style>("GaltaroSupportingTextStyle"),
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 0, 0, 4)
        });
        foreach (var rule in decision.Rules)
        {
            // A rule's target is found by its stage id. When no stage of this pipeline matches,
            // TargetLabel supplies the text.
            var target = _current?.Stages.FirstOrDefault(s => s.Id == rule.ToStageId)?.Name
                         ?? TargetLabel(rule);
            var name = RuleName(rule);
            // The caller hears one phrase for both: saying "Booked from
            // booking → Booked" reads as if the answer moved them
            // somewhere.
            var text = string.Equals(name.Trim(), target.Trim(), StringComparison.OrdinalIgnoreCase)
                ? name
                : $"{name} → {target}";
            var answer = new HyperlinkButton
            {
                Content = new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap },
                Padding = new Thickness(0, 2, 0, 2),
                MinHeight = 0,
                HorizontalAlignment = HorizontalAlignment.Left,
                Opacity = rule.IsActive ? 1 : 0.6
            };
            // Rules are told apart in the automation id by their SortOrder.
            AutomationProperties.SetAutomationId(answer, $"PipeDecisionAnswer_{rule.SortOrder}");
            answer.Click += (_, _) => SelectRule(rule);
            section.Children.Add(answer);
        }
        return section;
    }

    /// <summary>
    /// Drag-to-connect state: the stage the drag began on, where it began, whether it has moved,
    /// and the preview line. RebuildDiagram resets all of it.
    /// </summary>
    private PipelineStageDto? _linkFrom;
    private Point _linkStart;
    private bool _linkMoved;
    private Line? _linkLine;

    /// <summary>The step a rule is being drawn from, when the user asked to connect one first.</summary>
    private PipelineStageDto? _connectFrom;
    private const string DefaultDiagramHint = "Steps run left to right; a step with several rules branches into lanes. Drag from a step's dot to another step to add a rule.";

    private void DrawDecision(TimelineDecision decision)
    {
        // Nothing is drawn when the rules name more than one queue or the node carries no stage.
        if (DecisionQuestion(decision) is null || decision.Node.Stage is not PipelineStageDto stage) return;
        var center = decision.Center;
        var size = decision.HalfSize;
        var diamond = new Polygon
        {
            StrokeThickness = 1.5,
            // The owning stage rides the shape so the surface's wiring
            // gestures keep working on it: clicking it selects that
            // stage, dragging off it wires the stage and says which
            // answer moved.
            Tag = stage
        };
        // Keyed by stage id, so drawing the same stage again replaces its entry.
        _diamonds[stage.Id] = diamond;
        ApplyDecisionSelection(diamond, stage);
        // The points are absolute canvas coordinates (top, right, bottom, left), which is why the
        // polygon is placed at 0,0. Center (100, 50) with half size 12 gives (100, 38), (112, 50),
        // (100, 62), (88, 50).
        diamond.Points.Add(new Point(center.X, center.Y - size));
        diamond.Points.Add(new Point(center.X + size, center.Y));
        diamond.Points.Add(new Point(center.X, center.Y + size));
        diamond.Points.Add(new Point(center.X - size, center.Y));
        ToolTipService.SetToolTip(diamond, "Decision. Click to see its answers.");
        AutomationProperties.SetAutomationId(diamond, $"PipeDecision_{stage.Id}");
        diamond.PointerPressed += (_, e) =>
        {
            // The scroll viewer takes focus, and marking the press handled keeps it from also
            // reaching the canvas beneath.
            DiagramScroll.Focus(FocusState.Pointer);
            e.Handled = true;
            NodeClicked(stage);
        };
        Place(diamond, 0, 0, zIndex: 4);
    }

    /// <summary>
    /// Shared by every diagram element: position, stacking order, then add it to the canvas.
    /// </summary>
    private void Place(UIElement element, double left, double top, int zIndex)
    {
        Canvas.SetLeft(element, left);
        Canvas.SetTop(element, top);
        Canvas.SetZIndex(element, zIndex);
        DiagramCanvas.Children.Add(element);
    }

    private void DrawBand(TimelineRect rect)
    {
        // Not hit-testable, so clicks and drags pass through to the canvas and stages beneath.
        var band = new Rectangle
        {
            Width = rect.Width,
            Height = rect.Height,
            RadiusX = 6,
            RadiusY = 6,
            Fill = ThemeBrush("SubtleFillColorSecondaryBrush", 240, 240, 240),
            IsHitTestVisible = false
        };
        Place(band, rect.X, rect.Y, zIndex: -1);
        var label = new TextBlock
        {
            Text = "No rule from another step leads here",
            Style = Res<Style>("GaltaroCaptionTextStyle"),
            IsHitTestVisible = false
        };
        // The caption sits at the layout's left margin, 4 units below the top of the band.
        Place(label, Metrics.Margin, rect.Y + 4, zIndex: 0);
    }
}
