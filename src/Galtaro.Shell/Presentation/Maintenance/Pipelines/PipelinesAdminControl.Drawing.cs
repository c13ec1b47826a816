/*
 * Builds the WinUI elements for the pipeline timeline: stage cards, dashed hand-off boxes that
 * link to other pipelines, and rows of tag chips drawn above nodes. Each builder works from a
 * TimelineNode whose Rect has already been laid out, so it only sizes and fills elements. Clicks
 * and presses call back into members shared across the partial class (NodeClicked, SelectStage,
 * RebuildProps, OpenPipeline, ArrowPressed), reading and writing state such as _connectFrom,
 * _selStage, _selRule and _openActionsOnSelect. Stage cards are stored in _nodes by stage id.
 * Their grab dots forward pointer events to the drag handlers that start a new rule.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Presentation.Opportunities;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

public sealed partial class PipelinesAdminControl
{
	/// <summary>
	/// Builds a stage card. A Grid overlay stacks the colour band, the label button, an optional
	/// action badge and the grab dot in child order, so later children draw on top. The card is
	/// sized from node.Rect and stored in _nodes under stage.Id, replacing any earlier card with
	/// that id. Selection styling is applied before the card is returned.
	/// </summary>
	Border BuildStageNode(TimelineNode node)
	{
		var stage = node.Stage;
		var content = new StackPanel();
		content.Children.Add(new TextBlock
		{
			Text = StageLabel(stage),
			FontWeight = FontWeights.SemiBold,
			TextTrimming = TextTrimming.CharacterEllipsis
		});
		content.Children.Add(new TextBlock
		{
			Text = OpportunityUi.KindWords(stage.Kind),
			Style = Res<Style>("GaltaroCaptionTextStyle")
		});

		// IsHitTestVisible is false, so pointer presses pass through the button to the card's
		// Node_PointerPressed. The button still gives the label its layout and an automation peer.
		var body = new Button
		{
			Content = content,
			IsHitTestVisible = false,
			Background = new SolidColorBrush(Colors.Transparent),
			BorderThickness = new Thickness(0),
			Padding = new Thickness(10, 4, 22, 4),
			Margin = new Thickness(0, 5, 0, 0),
			HorizontalAlignment = HorizontalAlignment.Stretch,
			VerticalAlignment = VerticalAlignment.Stretch,
			HorizontalContentAlignment = HorizontalAlignment.Left,
			VerticalContentAlignment = VerticalAlignment.Center
		};
		AutomationProperties.SetAutomationId(body, "PipeNode_" + stage.Id);
		AutomationProperties.SetName(body, StageLabel(stage));
		body.Click += (_, _) => NodeClicked(stage);

		// Stage colour band across the top edge.
		var band = new Border
		{
			Height = 5,
			VerticalAlignment = VerticalAlignment.Top,
			Background = OpportunityUi.StageBrush(stage.Color),
			CornerRadius = new CornerRadius(6, 6, 0, 0),
			IsHitTestVisible = false
		};

		var overlay = new Grid();
		overlay.Children.Add(band);
		overlay.Children.Add(body);

		// A stage with actions earns a count badge; clicking it opens those
		// actions in Properties.
		if (stage.Actions.Count > 0)
		{
			var badge = new Border
			{
				MinWidth = 16,
				Height = 16,
				CornerRadius = new CornerRadius(8),
				Padding = new Thickness(4, 0, 4, 0),
				Background = ThemeBrush("AccentFillColorDefaultBrush", 0x00, 0x78, 0xD4),
				Child = new TextBlock
				{
					Text = stage.Actions.Count.ToString(),
					FontSize = 10,
					Foreground = ThemeBrush("TextOnAccentFillColorPrimaryBrush", 0xFF, 0xFF, 0xFF),
					HorizontalAlignment = HorizontalAlignment.Center,
					VerticalAlignment = VerticalAlignment.Center
				}
			};
			var badgeButton = new Button
			{
				Content = badge,
				Padding = new Thickness(0),
				MinWidth = 0,
				MinHeight = 0,
				BorderThickness = new Thickness(0),
				Background = new SolidColorBrush(Colors.Transparent),
				CornerRadius = new CornerRadius(8),
				Margin = new Thickness(0, 9, 20, 0),
				HorizontalAlignment = HorizontalAlignment.Right,
				VerticalAlignment = VerticalAlignment.Top
			};
			// The tooltip lists the actions in SortOrder, one ActionSummary line each.
			ToolTipService.SetToolTip(badgeButton, "On entry:\n" + string.Join("\n", stage.Actions.OrderBy(a => a.SortOrder).Select(ActionSummary)) + "\nClick to open them in Properties.");
			AutomationProperties.SetAutomationId(badgeButton, "PipeActionsBadge_" + stage.Id);
			// Gives the singular wording for exactly one action, for example "1 action on entry"
			// but "3 actions on entry".
			AutomationProperties.SetName(badgeButton, stage.Actions.Count == 1 ? "1 action on entry" : $"{stage.Actions.Count} actions on entry");
			badgeButton.Click += (_, _) =>
			{
				// Mid-pick (connecting arrows), the button is just another
				// way to choose a rule's target - don't hijack the click.
				if (_connectFrom is not null)
				{
					NodeClicked(stage);
					return;
				}
				// The flag is set before either branch, so whichever rebuild follows can see it.
				_openActionsOnSelect = true;
				// If this stage is already selected and no rule is selected, only the properties
				// panel is rebuilt. Otherwise the stage is selected normally.
				if (ReferenceEquals(_selStage, stage) && _selRule is null)
				{
					RebuildProps();
				}
				else
				{
					SelectStage(stage);
				}
			};
			overlay.Children.Add(badgeButton);
		}

		// A small grab dot on the right edge; dragging it off toward another
		// stage starts a rule from here.
		var grab = new Border
		{
			Width = 14,
			Height = 14,
			CornerRadius = new CornerRadius(7),
			Margin = new Thickness(0, 5, 3, 0),
			HorizontalAlignment = HorizontalAlignment.Right,
			VerticalAlignment = VerticalAlignment.Center,
			Background = ThemeBrush("AccentFillColorDefaultBrush", 0x00, 0x78, 0xD4),
			Tag = stage
		};
		ToolTipService.SetToolTip(grab, "Drag to another step to add a rule");
		// The dot's Tag holds the stage, so the shared drag handlers know which stage the rule
		// starts from.
		grab.PointerPressed += Handle_PointerPressed;
		grab.PointerMoved += Handle_PointerMoved;
		grab.PointerReleased += Handle_PointerReleased;
		grab.PointerCaptureLost += Handle_PointerCaptureLost;
		overlay.Children.Add(grab);

		var visual = new Border
		{
			Width = node.Rect.Width,
			Height = node.Rect.Height,
			CornerRadius = new CornerRadius(8),
			BorderThickness = new Thickness(2),
			Background = ThemeBrush("SolidBackgroundFillColorTertiaryBrush", 0xF9, 0xF9, 0xF9),
			Child = overlay,
			Tag = stage
		};

		// Presses on the card body land here, because the label button and the band do not take
		// hit tests.
		visual.PointerPressed += Node_PointerPressed;

		_nodes[stage.Id] = visual;
		ApplyNodeSelection(visual, stage);
		return visual;
	}

	FrameworkElement BuildHandOffOut(TimelineNode node)
	{
		// OtherStage resolves the id, pipeline name and stage name to show. An id above zero is
		// what the tooltip below treats as a pipeline that is in the list.
		var (otherId, otherPipeline, stageName) = OtherStage(node.TargetStageId, node.OtherPipelineId, node.OtherPipelineName, node.OtherStageName);
		var content = new StackPanel();
		content.Children.Add(new TextBlock { Text = "Continues in", Style = Res<Style>("GaltaroCaptionTextStyle") });
		content.Children.Add(new TextBlock
		{
			Text = otherPipeline + " → " + stageName,
			FontWeight = FontWeights.SemiBold,
			TextWrapping = TextWrapping.Wrap,
			MaxLines = 2,
			TextTrimming = TextTrimming.CharacterEllipsis
		});

		var button = HandOffButton(content, "PipeHandOff_" + node.TargetStageId, "Continues in " + otherPipeline + ", " + stageName);
		// The click opens the pipeline whatever the id; only the tooltip changes with otherId.
		button.Click += (_, _) => OpenPipeline(otherId, otherPipeline);
		ToolTipService.SetToolTip(button, otherId > 0 ? "Open the " + otherPipeline + " pipeline" : "That pipeline is not in the list");
		return DashedBox(node.Rect, button);
	}

	FrameworkElement BuildHandOffIn(TimelineNode node)
	{
		// Two pills at most - each source entry is a pipeline, so several
		// rules from one pipeline collapse into one tooltip instead of
		// stacked pills that overflow the box.
		var content = new StackPanel { Spacing = 0 };
		content.Children.Add(new TextBlock { Text = "Fed by", Style = Res<Style>("GaltaroCaptionTextStyle"), Margin = new Thickness(10, 4, 10, 0) });

		// Keeps the first source of each distinct pipeline, so several rules from one pipeline
		// give a single pill.
		var sources = node.Sources
			.GroupBy(s => s.PipelineId)
			.Select(g => g.First())
			.ToList();
		foreach (var source in sources.Take(2))
		{
			var pill = HandOffButton(new TextBlock { Text = source.PipelineName, FontWeight = FontWeights.SemiBold, TextTrimming = TextTrimming.CharacterEllipsis }, "PipeFedBy_" + node.TargetStageId + "_" + source.PipelineId, "Fed by " + source.PipelineName);
			// Link-like rows hug the card edges instead of the usual
			// inset tag-button padding.
			pill.Padding = new Thickness(10, 0, 10, 0);
			var pipelineId = source.PipelineId;
			var pipelineName = source.PipelineName;
			pill.Click += (_, _) => OpenPipeline(pipelineId, pipelineName);
			// The pill's tooltip lists every source rule from its pipeline, not only the first one
			// kept for the pill.
			ToolTipService.SetToolTip(pill, string.Join("\n", node.Sources.Where(s => s.PipelineId == pipelineId).Select(SourceTip)));
			content.Children.Add(pill);
		}
		// Example: five distinct source pipelines give two pills plus a "+3 more" caption. The
		// caption's tooltip lists every source entry, including those already shown as pills.
		if (sources.Count > 2)
		{
			var more = new TextBlock { Text = $"+{sources.Count - 2} more", Style = Res<Style>("GaltaroCaptionTextStyle"), Margin = new Thickness(10, 0, 10, 0) };
			ToolTipService.SetToolTip(more, string.Join("\n", node.Sources.Select(SourceTip)));
			content.Children.Add(more);
		}

		return DashedBox(node.Rect, content);
	}

	static string SourceTip(TimelineSource source)
	{
		// Uses the rule's name if it has one, otherwise words for its trigger type. A null
		// FromStageName is shown as "from any stage".
		var trigger = string.IsNullOrWhiteSpace(source.Rule.Name) ? OpportunityUi.TriggerWords(source.Rule.TriggerType) : source.Rule.Name!;
		return source.FromStageName is null
			? source.PipelineName + ", from any stage: " + trigger
			: source.PipelineName + ", from " + source.FromStageName + ": " + trigger;
	}

	static Button HandOffButton(object content, string automationId, string name)
	{
		// A transparent, borderless button is used so hand-off rows read as links while keeping
		// click and automation support.
		var button = new Button
		{
			Content = content,
			Background = new SolidColorBrush(Colors.Transparent),
			BorderThickness = new Thickness(0),
			Padding = new Thickness(10, 4, 10, 4),
			HorizontalAlignment = HorizontalAlignment.Stretch,
			HorizontalContentAlignment = HorizontalAlignment.Left,
			VerticalContentAlignment = VerticalAlignment.Center
		};
		AutomationProperties.SetAutomationId(button, automationId);
		AutomationProperties.SetName(button, name);
		return button;
	}

	static FrameworkElement DashedBox(TimelineRect rect, UIElement content)
	{
		// The grid takes the node's size. The dashed rounded rectangle is added first, so the
		// content draws over it.
		var grid = new Grid { Width = rect.Width, Height = rect.Height };
		grid.Children.Add(new Microsoft.UI.Xaml.Shapes.Rectangle
		{
			RadiusX = 8,
			RadiusY = 8,
			StrokeThickness = 1.5,
			Stroke = ThemeBrush("ControlStrongStrokeColorDefaultBrush", 0x8A, 0x8A, 0x8A),
			StrokeDashArray = new DoubleCollection { 4, 3 },
			Fill = ThemeBrush("SolidBackgroundFillColorTertiaryBrush", 0xF9, 0xF9, 0xF9)
		});
		// Only FrameworkElement content can be centred vertically; other UIElements keep their own
		// alignment.
		if (content is FrameworkElement element)
		{
			element.VerticalAlignment = VerticalAlignment.Center;
		}
		grid.Children.Add(content);

		// Marks presses as handled, so clicks inside a hand-off box do not bubble up to handlers
		// on the containing elements.
		grid.PointerPressed += (_, e) => e.Handled = true;
		return grid;
	}

	void DrawTags(TimelineNode node)
	{
		// The chip row may reach across the column gap, less 24.
		var maxWidth = node.Rect.Width + Metrics.ColumnGap - 24;
		var stack = new StackPanel { Orientation = Orientation.Horizontal, MaxWidth = maxWidth, Spacing = 4 };
		// The count matches the chips created below: one for each any-stage rule plus one for each
		// distinct inbound pipeline.
		var entries = node.AnyStageRules.Count + node.InboundTags.Select(s => s.PipelineId).Distinct().Count();
		// Splits the row width evenly across chips, less spacing and padding, with a floor of 60.
		// Example: a maxWidth of 200 with 3 entries gives (200 - 8) / 3 - 16 = 48, which is raised
		// to 60. Math.Max(1, entries) keeps the division safe when there are no entries.
		var width = Math.Max(60, (maxWidth - 4 * (entries - 1)) / Math.Max(1, entries) - 16);
		foreach (var rule in node.AnyStageRules)
		{
			var name = RuleName(rule);
			var chip = Chip("Any stage · " + name, rule == _selRule, rule.IsActive, width);
			AutomationProperties.SetAutomationId(chip, "PipeAnyTag_" + node.TargetStageId + "_" + rule.SortOrder);
			ToolTipService.SetToolTip(chip, "From any stage: " + name + ". Click to edit this rule.");
			// Pressing an any-stage chip goes through ArrowPressed, the same path used for the
			// rule's arrow.
			chip.PointerPressed += (_, e) => ArrowPressed(rule, e);
			stack.Children.Add(chip);
		}
		// One chip per source pipeline.
		foreach (var source in node.InboundTags.GroupBy(s => s.PipelineId).Select(g => g.First()))
		{
			var chip = Chip("From " + source.PipelineName, false, true, width);
			ToolTipService.SetToolTip(chip, SourceTip(source) + ". Click to open that pipeline.");
			chip.PointerPressed += (_, e) =>
			{
				// The press is marked handled before opening the other pipeline, so it does not
				// also reach handlers underneath.
				e.Handled = true;
				OpenPipeline(source.PipelineId, source.PipelineName);
			};
			stack.Children.Add(chip);
		}
		// Places the row just above the node's top edge, overlapping it by 2, on the Below layer.
		Place(stack, node.Rect.X, node.Rect.Y - Metrics.TagHeight + 2, Layer.Below);
	}

	/// <summary>
	/// Selected chips get a 2-wide accent border. Inactive rules are drawn at 0.7 opacity. Text
	/// longer than maxTextWidth is cut off with an ellipsis.
	/// </summary>
	static Border Chip(string text, bool selected, bool active, double maxTextWidth) =>
		new()
		{
			CornerRadius = new CornerRadius(9),
			Padding = new Thickness(7, 1, 7, 2),
			BorderThickness = new Thickness(selected ? 2 : 1),
			BorderBrush = selected ? ThemeBrush("AccentFillColorDefaultBrush", 0x00, 0x78, 0xD4) : ThemeBrush("ControlStrongStrokeColorDefaultBrush", 0x8A, 0x8A, 0x8A),
			Background = ThemeBrush("SolidBackgroundFillColorBaseBrush", 0xF3, 0xF3, 0xF3),
			Opacity = active ? 1 : 0.7,
			Child = new TextBlock { Text = text, FontSize = 11, MaxWidth = maxTextWidth, TextTrimming = TextTrimming.CharacterEllipsis }
		};
}
