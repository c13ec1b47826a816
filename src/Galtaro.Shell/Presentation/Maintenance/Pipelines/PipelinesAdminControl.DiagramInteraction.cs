/*
 * Draws the diagram's arrows with their rule labels, and turns pointer and key input on the
 * diagram into selecting, linking and deleting. The selected item lives in _selStage or _selRule:
 * SelectStage clears _selRule and SelectRule clears _selStage. _connectFrom marks a stage waiting
 * for its target. Arrow and label styles depend on the selected rule, so gaining or losing a rule
 * selection calls RebuildDiagram. A stage-only change just restyles the existing boxes through
 * ApplyNodeSelection. A new rule comes from one of two gestures: clicking a handle and then a
 * stage, or dragging a handle onto a stage. Both end in ConnectStages, queued on the dispatcher.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Services.CustomControl;
using Windows.System;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

/// <summary>
/// The pipeline editor: the pipeline's journey as one diagram, and what is
/// selected (a step or a rule) as property editors underneath. Steps run
/// left to right.
/// </summary>
public sealed partial class PipelinesAdminControl : UserControl, IClosableControl
{
    /// <summary>
    /// Draws one edge as a rounded path through its points and an arrowhead at the last point. An
    /// edge with rules also gets a label centred between LabelLeft and LabelRight at LabelY.
    /// </summary>
    private void DrawEdge(TimelineEdge edge)
    {
        // The arrowhead's direction comes from the last two points, so a shorter route is not
        // drawn at all.
        if (edge.Points.Count < 2)
        {
            return;
        }

        // An edge is selected when it carries the selected rule, and dormant when it has no rules;
        // in the brush choice below, selected wins.
        var selected = _selRule is not null && edge.Rules.Contains(_selRule);
        var dormant = edge.Rules.Count == 0;
        Microsoft.UI.Xaml.Media.Brush stroke = selected
            ? ThemeBrush("AccentFillColorDefaultBrush", 0, 120, 212)
            : dormant
                ? ThemeBrush("ControlStrongStrokeColorDisabledBrush", 189, 189, 189)
                : ThemeBrush("TextFillColorSecondaryBrush", 96, 96, 96);
        // Selected arrows and their heads go to z 2, above the others at 1.
        var z = selected ? 2 : 1;

        var points = edge.Points.Select(p => new Windows.Foundation.Point(p.X, p.Y)).ToList();
        var arrow = new Microsoft.UI.Xaml.Shapes.Path { Data = RoundedRoute(points) };
        arrow.Stroke = stroke;
        arrow.StrokeThickness = selected ? 2.5 : dormant ? 1 : 1.5;
        // The dormant check must come first: All on an empty list is true. With it, the dash means
        // every rule on this edge is inactive.
        if (!dormant && edge.Rules.All(r => !r.IsActive))
        {
            arrow.StrokeDashArray = [4, 3];
        }

        if (!dormant)
        {
            // _selRule is read when the press happens, not when the edge is drawn. If the selected
            // rule is on this edge it stays selected; otherwise the first rule is chosen. Dormant
            // edges get no handler, so Rules[0] is never read on an empty list.
            arrow.PointerPressed += (_, e) =>
                ArrowPressed(_selRule is not null && edge.Rules.Contains(_selRule) ? _selRule : edge.Rules[0], e);
        }

        Place(arrow, 0, 0, z);

        // The last segment is turned into a unit vector. The length is floored at 0.01 so
        // coincident points cannot divide by zero; the head then collapses onto the tip.
        var tip = points[^1];
        var prev = points[^2];
        var dx = tip.X - prev.X;
        var dy = tip.Y - prev.Y;
        var len = Math.Max(0.01, Math.Sqrt((dx * dx) + (dy * dy)));
        dx /= len;
        dy /= len;
        // The head takes no clicks; only the path and the label rows react to presses.
        var head = new Microsoft.UI.Xaml.Shapes.Polygon { Fill = stroke, IsHitTestVisible = false };
        head.Points.Add(tip);
        // Example: prev (100,50) and tip (120,50) give dx=1 and dy=0. The head's other corners are
        // (111,54.5) and (111,45.5): 9px long and 9px wide, pointing right.
        head.Points.Add(new Windows.Foundation.Point(tip.X - (dx * 9) - (dy * 4.5), tip.Y - (dy * 9) + (dx * 4.5)));
        head.Points.Add(new Windows.Foundation.Point(tip.X - (dx * 9) + (dy * 4.5), tip.Y - (dy * 9) - (dx * 4.5)));
        Place(head, 0, 0, z);

        // Dormant edges have no rules to list, so they get no label.
        if (dormant)
        {
            return;
        }

        // The label may use the gap minus 12px, but never less than 60. LabelLeft 200 and
        // LabelRight 320 give 108; a 50px gap still gives 60.
        var maxWidth = Math.Max(60, edge.LabelRight - edge.LabelLeft - 12);
        var label = BuildEdgeLabel(edge, maxWidth);
        // Measuring with unlimited space gives the label's natural size, which is needed to centre
        // it on centerX and LabelY.
        label.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
        var labelSize = label.DesiredSize;
        var centerX = (edge.LabelLeft + edge.LabelRight) / 2;
        // Labels go above the arrows: 7 when selected, 5 otherwise.
        Place(label, centerX - (labelSize.Width / 2), edge.LabelY - (labelSize.Height / 2), selected ? 7 : 5);
    }

    /// <summary>
    /// Builds the label: a bordered stack with one row per rule. The border turns accent and 2px
    /// wide when the edge carries the selected rule.
    /// </summary>
    private Microsoft.UI.Xaml.Controls.Border BuildEdgeLabel(TimelineEdge edge, double maxWidth)
    {
        var selected = _selRule is not null && edge.Rules.Contains(_selRule);
        var stack = new StackPanel();
        foreach (var rule in edge.Rules)
        {
            var clicked = rule == _selRule;
            // One line per rule on this arrow: the selected rule bolded,
            // inactive rules faded.
            var row = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 3,
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
            };
            if (rule.TriggerType == PipelineTriggerTypeEnum.DwellTime)
            {
                // A time-in-stage rule gets a clock glyph before its name.
                row.Children.Add(new FontIcon
                {
                    Glyph = "\uE916",
                    FontSize = 10,
                    FontFamily = Res<Microsoft.UI.Xaml.Media.FontFamily>("SymbolThemeFontFamily"),
                });
            }

            // The name is cut with an ellipsis at maxWidth, so a long name cannot widen the label
            // past the gap DrawEdge measured.
            row.Children.Add(new TextBlock
            {
                Text = RuleName(rule),
                FontSize = 11,
                MaxWidth = maxWidth,
                TextTrimming = global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis,
                FontWeight = clicked ? Microsoft.UI.Text.FontWeights.SemiBold : Microsoft.UI.Text.FontWeights.Normal,
                Opacity = rule.IsActive ? 1 : 0.6,
            });
            // The tooltip adds "(time in stage)" for dwell-time rules, then says whether the rule
            // is active.
            var tip = RuleName(rule) + (rule.TriggerType == PipelineTriggerTypeEnum.DwellTime ? " (time in stage)" : string.Empty);
            global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(row, rule.IsActive ? tip + ". Click to edit this rule." : tip + ". Inactive rule; click to edit.");
            // The automation id is built from both stages' TargetStageId and the rule's SortOrder.
            global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(row, $"PipeRuleLabel_{edge.From.TargetStageId}_{edge.To.TargetStageId}_{rule.SortOrder}");
            // Pressing a row selects that exact rule. A press on the arrow falls back to the first
            // rule.
            row.PointerPressed += (_, e) => ArrowPressed(rule, e);
            stack.Children.Add(row);
        }

        return new Border
        {
            CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(4),
            Padding = new global::Microsoft.UI.Xaml.Thickness(5, 1, 5, 2),
            BorderThickness = new global::Microsoft.UI.Xaml.Thickness(selected ? 2 : 1),
            BorderBrush = selected ? ThemeBrush("AccentFillColorDefaultBrush", 0, 120, 212) : ThemeBrush("ControlStrongStrokeColorDefaultBrush", 138, 138, 138),
            Background = ThemeBrush("SolidBackgroundFillColorBaseBrush", 243, 243, 243),
            Child = stack,
        };
    }

    /// <summary>
    /// A name that is empty or only whitespace falls back to words for the rule's trigger type.
    /// </summary>
    private static string RuleName(PipelineTransitionDto rule)
        => !string.IsNullOrWhiteSpace(rule.Name) ? rule.Name! : Galtaro.Shell.Presentation.Opportunities.OpportunityUi.TriggerWords(rule.TriggerType);

    /// <summary>
    /// Sum of the X and Y differences; on a horizontal or vertical segment this equals its length.
    /// </summary>
    private static double Distance(Windows.Foundation.Point a, Windows.Foundation.Point b) => Math.Abs(a.X - b.X) + Math.Abs(a.Y - b.Y);


    /// <summary>
    /// The route as a path with ROUNDED corners: straight where a segment
    /// runs between corners, a bend of up to 8px through every corner.
    /// </summary>
    private static PathGeometry RoundedRoute(List<Windows.Foundation.Point> points)
    {
        // The figure is open and unfilled, so only the stroke shows. It needs at least one point;
        // DrawEdge guarantees two.
        var figure = new PathFigure { StartPoint = points[0], IsClosed = false, IsFilled = false };
        for (var i = 1; i < points.Count; i++)
        {
            var corner = points[i];
            // The last point is reached with a straight line, with no bend.
            if (i == points.Count - 1)
            {
                figure.Segments.Add(new LineSegment { Point = corner });
                break;
            }

            var prev = points[i - 1];
            var next = points[i + 1];
            // The bend radius is at most 8, and at most half the shorter neighbouring segment, so
            // the bends at two close corners cannot overlap. Example: prev (0,0), corner (100,0),
            // next (100,10) gives r=min(8,5)=5. The path runs to (95,0), then curves through
            // (100,0) to (100,5).
            var r = Math.Min(8, Math.Min(Distance(prev, corner), Distance(corner, next)) / 2);
            // The signs give the direction in and out of the corner. The curve starts r back along
            // the incoming segment and ends r forward along the outgoing one.
            var indo = Math.Sign(corner.X - prev.X);
            var indoDown = Math.Sign(corner.Y - prev.Y);
            var utado = Math.Sign(next.X - corner.X);
            var utadoDown = Math.Sign(next.Y - corner.Y);
            figure.Segments.Add(new LineSegment { Point = new Windows.Foundation.Point(corner.X - (indo * r), corner.Y - (indoDown * r)) });
            figure.Segments.Add(new QuadraticBezierSegment
            {
                Point1 = corner,
                Point2 = new Windows.Foundation.Point(corner.X + (utado * r), corner.Y + (utadoDown * r)),
            });
        }

        var geometry = new PathGeometry();
        geometry.Figures.Add(figure);
        return geometry;
    }

    /// <summary>
    /// Looks the stage id up in every loaded pipeline except the current one; the first match in
    /// list order wins. With no match it returns the given values, using placeholder text for
    /// missing names. _pipelines must already be loaded.
    /// </summary>
    private (int PipelineId, string PipelineName, string StageName) OtherStage(int stageId, int pipelineId, string? pipelineName, string? stageName)
    {
        foreach (var pipeline in _pipelines!)
        {
            if (pipeline.Id == _current?.Id)
            {
                continue;
            }

            var stage = pipeline.Stages.FirstOrDefault(s => s.Id == stageId);
            if (stage is not null)
            {
                return (pipeline.Id, pipeline.Name, stage.Name);
            }
        }

        return (pipelineId, pipelineName ?? "Other pipeline", stageName ?? $"Stage #{stageId}");
    }

    /// <summary>
    /// Opens another pipeline by selecting its row in PipelineList. Without a current pipeline it
    /// does nothing.
    /// </summary>
    private void OpenPipeline(int pipelineId, string pipelineName)
    {
        if (_current is null)
        {
            return;
        }

        var row = PipelineList!.Items.OfType<Microsoft.UI.Xaml.Controls.ListViewItem>()
            .FirstOrDefault(i => i.Tag is PipelineDto p && p.Id == pipelineId);
        if (row is null)
        {
            ShowNotice($"The {pipelineName} pipeline is not in the list.");
            return;
        }

        // Switching is refused while the current pipeline is unsaved: either it is new (Id 0) or
        // its signature differs from _baseline.
        if (_current.Id == 0 || Signature(_current) != _baseline)
        {
            ShowNotice($"Save or cancel the changes to this pipeline first, then open {pipelineName}.");
            return;
        }

        // The list selection is queued rather than set inline.
        _ = DispatcherQueue.TryEnqueue(() => PipelineList.SelectedItem = row);
    }

    /// <summary>
    /// Restyles the existing stage boxes and decision diamonds from the current selection without
    /// rebuilding anything. Only elements whose Tag is a PipelineStageDto are touched.
    /// </summary>
    private void ApplyNodeSelection()
    {
        foreach (var (_, box) in _nodes)
        {
            if (box.Tag is PipelineStageDto stage)
            {
                ApplyNodeSelection(box, stage);
            }
        }

        foreach (var (_, diamond) in _diamonds)
        {
            if (diamond.Tag is PipelineStageDto stage)
            {
                ApplyDecisionSelection(diamond, stage);
            }
        }
    }

    private void ApplyDecisionSelection(Microsoft.UI.Xaml.Shapes.Polygon diamond, PipelineStageDto stage)
    {
        // Diamonds light up only for _selStage. Unlike boxes, they do not show a connect source.
        var sel = _selStage == stage;
        diamond.Fill = sel ? ThemeBrush("AccentFillColorDefaultBrush", 0, 120, 212) : ThemeBrush("SolidBackgroundFillColorBaseBrush", 243, 243, 243);
        diamond.Stroke = sel ? ThemeBrush("AccentFillColorDefaultBrush", 0, 120, 212) : ThemeBrush("TextFillColorSecondaryBrush", 96, 96, 96);
    }

    private void ApplyNodeSelection(Microsoft.UI.Xaml.Controls.Border box, PipelineStageDto stage)
    {
        // A box is highlighted when it is selected or when it is the source in connect mode.
        var sel = _selStage == stage || _connectFrom == stage;
        box.BorderBrush = sel ? ThemeBrush("AccentFillColorDefaultBrush", 0, 120, 212) : ThemeBrush("ControlStrongStrokeColorDefaultBrush", 138, 138, 138);
    }

    /// <summary>
    /// Does nothing when this stage is already selected and no rule is. Otherwise it also drops a
    /// pending stage removal and closes the notice.
    /// </summary>
    private void SelectStage(PipelineStageDto stage)
    {
        if (_selStage == stage && _selRule is null)
        {
            return;
        }

        var hadRule = _selRule is not null;
        _selStage = stage;
        _selRule = null;
        _pendingRemoveStage = null;
        NoticeBar!.IsOpen = false;
        // The full rebuild is needed only when a rule was selected, because its arrow and label
        // styles are set at draw time. Otherwise recolouring the boxes is enough.
        if (hadRule)
        {
            RebuildDiagram();
        }
        else
        {
            ApplyNodeSelection();
        }

        RebuildProps();
    }

    /// <summary>
    /// Always rebuilds the diagram, since the newly selected rule's arrow and label must be
    /// redrawn.
    /// </summary>
    private void SelectRule(PipelineTransitionDto rule)
    {
        if (_selRule == rule)
        {
            return;
        }

        _selRule = rule;
        _selStage = null;
        _pendingRemoveStage = null;
        NoticeBar!.IsOpen = false;
        RebuildDiagram();
        RebuildProps();
    }

    /// <summary>
    /// Unlike the select methods, this leaves _pendingRemoveStage and the notice alone.
    /// </summary>
    private void ClearSelection()
    {
        if (_selStage is null && _selRule is null)
        {
            return;
        }

        var hadRule = _selRule is not null;
        _selStage = null;
        _selRule = null;
        if (hadRule)
        {
            RebuildDiagram();
        }
        else
        {
            ApplyNodeSelection();
        }

        RebuildProps();
    }

    /// <summary>
    /// Fills the property panel from the selection.
    /// </summary>
    private void RebuildProps()
    {
        PropsPanel!.Children.Clear();
        if (_current is null)
        {
            return;
        }

        // A stage or rule is shown only while it is still in the current pipeline's lists. A stale
        // selection falls through to the hint text. The decision section, when there is one, goes
        // above the stage editor.
        if (_selStage is { } stage && _current.Stages.Contains(stage))
        {
            var index = _current.Stages.IndexOf(stage);
            var decision = BuildDecisionSection(stage);
            if (decision is not null)
            {
                PropsPanel.Children.Add(decision);
            }

            PropsPanel.Children.Add(BuildStageEditor(stage, index, true));
        }
        else if (_selRule is { } rule && _current.Transitions.Contains(rule))
        {
            var index = _current.Transitions.IndexOf(rule);
            PropsPanel.Children.Add(BuildRuleEditor(rule, index, true));
        }
        else
        {
            PropsPanel.Children.Add(new TextBlock
            {
                Text = "Properties",
                Style = Res<Microsoft.UI.Xaml.Style>("GaltaroSectionHeaderTextStyle"),
            });
            PropsPanel.Children.Add(new TextBlock
            {
                Text = "Click a step or a rule's label to edit it here. Press Delete to remove the selection.",
                Style = Res<Microsoft.UI.Xaml.Style>("GaltaroSupportingTextStyle"),
                TextWrapping = TextWrapping.Wrap,
            });
        }

        // This one-shot flag is cleared after every rebuild that finds a current pipeline. The
        // early return above skips clearing it.
        _openActionsOnSelect = false;
    }

    /// <summary>
    /// A press on empty canvas ends connect mode and clears the selection. Arrow, node and handle
    /// presses mark themselves handled so they do not bubble up here.
    /// </summary>
    private void Canvas_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // Take keyboard focus so Delete and Esc reach the diagram.
        _ = DiagramScroll!.Focus(FocusState.Pointer);
        CancelConnect();
        ClearSelection();
    }

    /// <summary>
    /// The press is marked handled so the canvas does not clear the selection. SelectRule is
    /// queued, so it runs after this pointer event has been handled.
    /// </summary>
    private void ArrowPressed(PipelineTransitionDto rule, PointerRoutedEventArgs e)
    {
        e.Handled = true;
        _ = DiagramScroll!.Focus(FocusState.Pointer);
        CancelConnect();
        _ = DispatcherQueue.TryEnqueue(() => SelectRule(rule));
    }

    /// <summary>
    /// Only a Border tagged with a stage counts as a node.
    /// </summary>
    private void Node_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is not Microsoft.UI.Xaml.Controls.Border { Tag: PipelineStageDto stage })
        {
            return;
        }

        _ = DiagramScroll!.Focus(FocusState.Pointer);
        e.Handled = true;
        NodeClicked(stage);
    }

    /// <summary>
    /// Connect mode is set up by clicking a stage's handle and completed by
    /// clicking the step the rule should go to; clicking the same step
    /// again, or Esc, cancels.
    /// </summary>
    private void NodeClicked(PipelineStageDto stage)
    {
        // In connect mode, any node click ends the mode first. Clicking the source again only
        // cancels; any other stage is queued as the rule's target.
        var from = _connectFrom;
        if (from is not null)
        {
            CancelConnect();
            if (from == stage)
            {
                return;
            }

            // Let the click finish first, then add the rule.
            _ = DispatcherQueue.TryEnqueue(() => ConnectStages(from, stage));
            return;
        }

        SelectStage(stage);
    }

    /// <summary>
    /// With no timeline, or no laid-out node for the stage, this gives the default rectangle.
    /// </summary>
    private TimelineRect RectOf(PipelineStageDto stage)
        => _timeline?.NodeFor(stage.Id)?.Rect ?? default;

    private void Handle_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is not Microsoft.UI.Xaml.Controls.Border { Tag: PipelineStageDto from })
        {
            return;
        }

        // Take keyboard focus so Delete and Esc reach the diagram.
        _ = DiagramScroll!.Focus(FocusState.Pointer);

        // The handle takes the press, so it does not reach the canvas and
        // clear the selection. The release says whether it was a click or
        // a drag.
        _linkFrom = from;
        // The drag starts out as a click. Capturing the pointer below keeps the move and release
        // events coming to this handle even after the pointer leaves it.
        _linkMoved = false;

        // Measured in the diagram canvas's own coordinates, where the
        // rubber band is drawn.
        _linkStart = e.GetCurrentPoint(DiagramCanvas).Position;
        ((Microsoft.UI.Xaml.Controls.Border)sender).CapturePointer(e.Pointer);
        e.Handled = true;
    }

    private void Handle_PointerMoved(object sender, PointerRoutedEventArgs e)
    {
        // Moves count only from the handle whose drag is in progress.
        if (_linkFrom is null || sender is not Microsoft.UI.Xaml.Controls.Border { Tag: PipelineStageDto from } || from != _linkFrom)
        {
            return;
        }

        var point = e.GetCurrentPoint(DiagramCanvas).Position;

        // Until the pointer has moved a few pixels the press still counts
        // as a click.
        if (!_linkMoved && System.Math.Abs(point.X - _linkStart.X) < 4 && System.Math.Abs(point.Y - _linkStart.Y) < 4)
        {
            return;
        }

        // Once past the threshold, the gesture stays a drag even if the pointer comes back near
        // where it started.
        _linkMoved = true;
        var source = RectOf(from);
        // The rubber band is created on the first real move. It sits at z 20, above the labels,
        // and takes no clicks.
        if (_linkLine is null)
        {
            _linkLine = new Line
            {
                Stroke = ThemeBrush("AccentFillColorDefaultBrush", 0, 120, 212),
                StrokeThickness = 1.5,
                StrokeDashArray = [3, 3],
                IsHitTestVisible = false,
            };
            Canvas.SetZIndex(_linkLine, 20);
            DiagramCanvas!.Children.Add(_linkLine);
        }

        // The line runs from the middle of the source card's right edge to the pointer.
        _linkLine.X1 = source.Right;
        _linkLine.Y1 = source.CenterY;
        _linkLine.X2 = point.X;
        _linkLine.Y2 = point.Y;
        e.Handled = true;
    }

    private void Handle_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (_linkFrom is not { } from || sender is not Microsoft.UI.Xaml.Controls.Border)
        {
            return;
        }

        // _linkMoved is read before EndLinkDrag resets it.
        var moved = _linkMoved;
        var point = e.GetCurrentPoint(DiagramCanvas).Position;
        EndLinkDrag();
        ((Microsoft.UI.Xaml.Controls.Border)sender).ReleasePointerCapture(e.Pointer);
        e.Handled = true;
        if (!moved)
        {
            // A press with no movement is a click: connect mode.
            BeginConnect(from);
            return;
        }

        // A drag released on another step adds a rule to it.
        var target = StageAt(point);
        // Releasing on empty space or on the source card itself adds nothing.
        if (target is not null && target != from)
        {
            _ = DispatcherQueue.TryEnqueue(() => ConnectStages(from, target));
        }
    }

    /// <summary>
    /// Losing capture ends the drag without adding a rule.
    /// </summary>
    private void Handle_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
        => EndLinkDrag();

    /// <summary>
    /// Resets the drag state and removes the rubber band if it was drawn. It is safe to call more
    /// than once.
    /// </summary>
    private void EndLinkDrag()
    {
        _linkFrom = null;
        _linkMoved = false;
        if (_linkLine is not null)
        {
            DiagramCanvas!.Children.Remove(_linkLine);
            _linkLine = null;
        }
    }

    /// <summary>The visible step whose card the point lands on.</summary>
    private PipelineStageDto? StageAt(Windows.Foundation.Point point)
        => _timeline?.Nodes.LastOrDefault(n =>
            n.Kind == TimelineNodeKind.Stage
            && point.X >= n.Rect.X && point.X <= n.Rect.Right
            && point.Y >= n.Rect.Y && point.Y <= n.Rect.Bottom)?.Stage;

    // ---------- Connect mode (click two stages) ----------

    /// <summary>
    /// Starts connect mode from the stage's handle: the next step clicked
    /// gets a rule from it.
    /// </summary>
    private void BeginConnect(PipelineStageDto from)
    {
        // Connect mode starts only in diagram mode and with a pipeline loaded.
        if (_current is null || !_diagramMode)
        {
            return;
        }

        _connectFrom = from;
        DiagramHint!.Text = $"Click the step the rule from \"{StageLabel(from)}\" goes to. Esc cancels.";
        ApplyNodeSelection();
    }

    private void CancelConnect()
    {
        if (_connectFrom is null)
        {
            return;
        }

        _connectFrom = null;
        // Leaving connect mode restores the default hint and removes the source highlight.
        DiagramHint!.Text = DefaultDiagramHint;
        ApplyNodeSelection();
    }

    private void ConnectStages(PipelineStageDto from, PipelineStageDto to)
    {
        // The call was queued, so both stages are checked again in case they were removed in the
        // meantime.
        if (_current is null || !_current.Stages.Contains(from) || !_current.Stages.Contains(to))
        {
            return;
        }

        AddRule(from, to);
    }

    private void Diagram_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (_current is null)
        {
            return;
        }

        // Esc is handled only in connect mode; otherwise it passes on.
        if (e.Key == VirtualKey.Escape && _connectFrom is not null)
        {
            CancelConnect();
            e.Handled = true;
            return;
        }

        if (e.Key == VirtualKey.Delete)
        {
            // Delete removes the selected rule first. A selected stage goes through
            // RequestRemoveStage. With nothing selected, the key is left unhandled.
            if (_selRule is { } rule)
            {
                RemoveRule(rule);
                e.Handled = true;
            }
            else if (_selStage is { } stage)
            {
                RequestRemoveStage(stage);
                e.Handled = true;
            }
        }
    }

    // ---------- Small helpers ----------

    /// <summary>True when this pipeline follows Opportunity appointments.</summary>
    private bool TracksAppointments => _current?.Subject == PipelineSubjectEnum.Appointment;

    /// <summary>True when this pipeline follows Order lifecycles.</summary>
    private bool TracksOrders => _current?.Subject == PipelineSubjectEnum.Order;
}
