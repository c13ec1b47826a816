using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Data.Dto.Pipelines
{
    /// <summary>
    /// Lays a <see cref="PipelineDto"/> out for the "How a run flows" timeline.
    /// A pure function over DTOs - no EF, no I/O - so the timeline contract and
    /// the app can be tested without a database.
    /// <para>
    /// The stages are first placed on lanes by a depth-first walk from the first
    /// stage; an edge back into a stage still on the walk becomes a <i>loop</i>.
    /// The columns then follow the longest forward path reaching each stage.
    /// Stages nothing points into and that lead nowhere new go to a band above
    /// the lanes, and arrivals from other pipelines get a hand-off node left of
    /// their stage. Finally the traffic is routed (<see cref="Route"/>).
    /// </para>
    /// A pipeline with no rules at all collapses to one lane of stand-alone stages.
    /// </summary>
    public static class PipelineTimelineLayout
    {
        public static PipelineTimeline Build(
            PipelineDto pipeline,
            IEnumerable<PipelineDto>? otherPipelines = null,
            TimelineMetrics? metrics = null)
        {
            var m = metrics ?? new TimelineMetrics();
            var result = new PipelineTimeline();
            var stages = pipeline.Stages.OrderBy(s => s.SortOrder).ToList();

            // ---------- nodes ---------------------------------------------------

            var byId = new Dictionary<int, TimelineNode>();
            foreach (var s in stages)
            {
                // A duplicate stage id keeps the first node in SortOrder, so byId and Nodes never
                // disagree.
                if (!byId.ContainsKey(s.Id))
                {
                    var node = new TimelineNode { Kind = TimelineNodeKind.Stage, Stage = s, TargetStageId = s.Id };
                    byId[s.Id] = node;
                    result.Nodes.Add(node);
                }
            }

            // hand-offs out of this pipeline are ONE node per source and
            // destination, however many outcomes lead there
            var exits = new Dictionary<(int? From, int ToStageId), TimelineNode>();
            TimelineNode HandOff(int? from, PipelineTransitionDto rule)
            {
                if (exits.TryGetValue((from, rule.ToStageId), out var existing)) return existing;
                var node = new TimelineNode
                {
                    Kind = TimelineNodeKind.HandOffOut,
                    TargetStageId = rule.ToStageId,
                    OtherPipelineId = rule.ToPipelineId,
                    OtherPipelineName = rule.ToPipelineName,
                    OtherStageName = rule.ToStageName
                };
                exits[(from, rule.ToStageId)] = node;
                result.Nodes.Add(node);
                return node;
            }

            // ---------- transitions of this pipeline ----------------------------

            var edgeKeys = new Dictionary<(TimelineNode, TimelineNode), TimelineEdge>();
            foreach (var t in pipeline.Transitions.OrderBy(t => t.SortOrder))
            {
                // unterminated: goes nowhere
                if (t.ToStageId == 0) continue;

                // A rule with no source applies from any stage. It is attached to its destination
                // as a tag rather than drawn as an edge. An outside destination gets a hand-off
                // keyed with a null source, so it is shared by all any-stage rules.
                if (t.FromStageId is not { } from)
                {
                    // drawn once per destination, not once per transition
                    (byId.GetValueOrDefault(t.ToStageId) ?? HandOff(null, t)).AnyStageRules.Add(t);
                    continue;
                }

                if (!byId.TryGetValue(from, out var fromNode))
                {
                    continue;   // from a stage outside this pipeline
                }

                // a self-transition draws no edge
                if (from == t.ToStageId) continue;

                // Hand-offs are keyed by source and destination stage. Two rules from one stage to
                // the same outside stage therefore share a node and, through edgeKeys, an edge.
                TimelineNode to = byId.GetValueOrDefault(t.ToStageId) ?? HandOff(t.FromStageId, t);

                if (!edgeKeys.TryGetValue((fromNode, to), out var edge))
                {
                    edge = new TimelineEdge { From = fromNode, To = to };
                    edgeKeys[(fromNode, to)] = edge;
                    result.Edges.Add(edge);
                }
                edge.Rules.Add(t);
            }

            // ---------- direction: lanes, then loops ----------------------------

            var outgoing = result.Nodes.ToDictionary(n => n, _ => new List<TimelineEdge>());
            var incoming = result.Nodes.ToDictionary(n => n, _ => new List<TimelineEdge>());
            foreach (var e in result.Edges) { outgoing[e.From].Add(e); incoming[e.To].Add(e); }

            var placed = new HashSet<TimelineNode>();
            var onStack = new HashSet<TimelineNode>();
            var loops = new HashSet<TimelineEdge>();
            var nextLane = 0;

            // depth-first: an edge back into a node still on the stack is a loop
            // and earns no new lane
            void Grow(TimelineNode node, int lane)
            {
                node.Row = lane;
                onStack.Add(node);
                var split = false;
                foreach (var e in outgoing[node])
                {
                    // A target still on the stack closes a cycle. The edge is marked as a loop and
                    // the target is not walked again.
                    if (onStack.Contains(e.To)) loops.Add(e);
                    else if (!placed.Contains(e.To))
                    {
                        placed.Add(e.To);
                        // the first continuation keeps the lane the source is on;
                        // every further branch takes a new lane
                        if (!split) { split = true; Grow(e.To, lane); }
                        else Grow(e.To, nextLane++);
                    }
                }
                onStack.Remove(node);
            }

            void Place(TimelineNode node)
            {
                placed.Add(node);
                // a root begins a lane below everything already placed
                Grow(node, nextLane++);
            }

            var noRules = result.Edges.Count == 0;
            if (noRules)
            {
                // no rules at all: one lane, left to right
                var lane = nextLane++;
                // With no edges, every node shares one lane and is marked placed, so the root pass
                // below finds nothing to do.
                foreach (var n in result.Nodes) { n.Row = lane; placed.Add(n); }
            }
            else if (stages.Count > 0)
            {
                // the pipeline grows from its first stage
                Place(byId[stages[0].Id]);
            }

            // stages nothing points into: those that lead somewhere new begin a
            // lane of their own, the rest go to the band above the lanes
            var band = new List<TimelineNode>();
            var roots = result.Nodes
                .Where(n => !placed.Contains(n) && incoming[n].Count == 0)
                .ToList();
            // A root is placed only if it reaches a node not yet placed. The re-check inside is
            // needed because placing an earlier root can place a later one through the shared
            // walk.
            foreach (var root in roots.Where(o => outgoing[o].Any(e => !placed.Contains(e.To))))
            {
                if (!placed.Contains(root)) Place(root);
            }
            foreach (var o in roots.Where(o => !placed.Contains(o)))
            {
                placed.Add(o);
                o.InBand = true;
                band.Add(o);
            }
            // Whatever is still unplaced lies only on cycles that the first stage and the roots
            // never reach, since a node with no incoming edge was already a root. Each such node
            // starts a lane of its own. The check runs again because Place on one node can place
            // others in this snapshot.
            foreach (var n in result.Nodes.Where(n => !placed.Contains(n)).ToList())
            {
                if (!placed.Contains(n)) Place(n);
            }

            // ---------- columns: longest path, loops excluded -------------------

            var live = result.Nodes.Where(n => !n.InBand).ToList();
            var forward = result.Edges
                .Where(e => !loops.Contains(e) && !e.From.InBand && !e.To.InBand)
                .ToList();
            var indegree = live.ToDictionary(n => n, n => forward.Count(e => e.To == n));

            // Kahn's order over forward edges gives each node the longest path from a source. Loop
            // edges are left out so that a cycle cannot stop its nodes from ever reaching zero
            // indegree. A node left on a cycle the walk did not break keeps column 0.
            var ready = new Queue<TimelineNode>(live.Where(n => indegree[n] == 0));
            foreach (var n in live) n.Column = 0;
            while (ready.Count > 0)
            {
                var node = ready.Dequeue();
                foreach (var e in forward.Where(e => e.From == node))
                {
                    e.To.Column = Math.Max(e.To.Column, node.Column + 1);
                    if (--indegree[e.To] == 0) ready.Enqueue(e.To);
                }
            }

            // nothing leaves a lane when there are no edges at all
            if (noRules)
            {
                // With no edges, every node has indegree 0 and would sit at column 0, so the nodes
                // are spread one per column in stage order, with hand-offs after them.
                for (var i = 0; i < live.Count; i++) live[i].Column = i;
            }

            // ---------- arrivals from other pipelines ---------------------------

            var ownIds = byId.Keys.ToHashSet();

            var inboundSources = new Dictionary<int, List<TimelineSource>>();
            foreach (var other in otherPipelines ?? [])
            {
                // Skips the pipeline being laid out when it also appears among the others. Id 0 is
                // excluded from that match, so two unsaved pipelines that both carry 0 are still
                // treated as different.
                if (other.Id == pipeline.Id && pipeline.Id != 0) continue;
                foreach (var t in other.Transitions
                    .Where(t => t.IsActive && ownIds.Contains(t.ToStageId))
                    .OrderBy(t => t.SortOrder))
                {
                    string? fromName = null;
                    if (t.FromStageId is { } fromId)
                        fromName = other.Stages.FirstOrDefault(s => s.Id == fromId)?.Name;

                    if (!inboundSources.TryGetValue(t.ToStageId, out var list))
                        inboundSources[t.ToStageId] = list = [];

                    list.Add(new TimelineSource(other.Id, other.Name, fromName, t));
                }
            }

            var sideBand = new List<(TimelineNode Head, TimelineNode Stage)>();
            foreach (var (stageId, sources) in inboundSources)
            {
                // Only own stage ids reach this point, because they were filtered by ownIds, so
                // the lookup cannot miss.
                var target = byId[stageId];
                if (target.InBand)
                {
                    // a band stage carries its arrivals as tags
                    target.InboundTags.AddRange(sources);
                    continue;
                }
                var head = new TimelineNode { Kind = TimelineNodeKind.HandOffIn, TargetStageId = stageId };
                head.Sources.AddRange(sources);
                sideBand.Add((head, target));
            }
            if (sideBand.Count > 0)
            {
                // nothing lands before the lanes' left edge, so they all move one
                // column right when an entry wants the first
                if (sideBand.Any(e => e.Stage.Column == 0))
                    foreach (var n in live) n.Column += 1;

                // a head sits left of its stage on the stage's lane, or on a new
                // lane when that cell is taken
                var occupied = live.Select(n => (n.Row, n.Column)).ToHashSet();
                foreach (var (head, target) in sideBand.OrderBy(e => e.Stage.Column).ThenBy(e => e.Stage.Row))
                {
                    head.Column = target.Column - 1;
                    // When the cell to the left is taken, the head moves to a fresh lane numbered
                    // above all the others. Renumbering later closes any gaps this leaves.
                    head.Row = occupied.Contains((target.Row, head.Column)) ? nextLane++ : target.Row;
                    occupied.Add((head.Row, head.Column));
                    result.Nodes.Add(head);
                    var inEdge = new TimelineEdge { From = head, To = target };
                    result.Edges.Add(inEdge);
                }
            }

            // ---------- band and rows -------------------------------------------

            result.HasBand = band.Count > 0;
            var liveRow = result.HasBand ? 1 : 0;
            // Band nodes are pulled out before the shift and then forced to row 0. Moving
            // everything else down by one keeps row 0 free for them.
            foreach (var n in result.Nodes.Where(n => !n.InBand)) n.Row += liveRow;
            for (var i = 0; i < band.Count; i++)
            {
                band[i].Row = 0;
                band[i].Column = i;
            }

            // lanes left empty are dropped
            var rowIndex = result.Nodes.Select(n => n.Row).Distinct().Order()
                .Select((row, i) => (Row: row, Index: i))
                .ToDictionary(p => p.Row, p => p.Index);
            foreach (var n in result.Nodes) n.Row = rowIndex[n.Row];

            var rowCount = result.Nodes.Count == 0 ? 0 : result.Nodes.Max(n => n.Row) + 1;
            Route(result, rowCount, loops, m);
            return result;
        }

        // ---------- routing ------------------------------------------------------

        /// <summary>
        /// Lays the geometry an edge list implies: straight runs along a lane
        /// first, then the transitions that change rows, then the loops, and
        /// finally the rows, the points, the decisions and the size.
        /// </summary>
        private static void Route(PipelineTimeline result, int rowCount, HashSet<TimelineEdge> loops,
            TimelineMetrics m)
        {
            // a node claims one row and one column
            var cells = result.Nodes.ToDictionary(n => (n.Row, n.Column));
            var sourceTrunks = new Dictionary<int, List<TimelineNode>>();
            var targetTrunks = new Dictionary<int, List<TimelineNode>>();
            var rowRuns = new Dictionary<int, List<(double Left, double Right)>>();
            var tracks = new Dictionary<int, List<TimelineEdge>>();

            // Counts only the non-loop exits. A source with more than one is a fork, and Join
            // refuses it so that its edges fan out from its right trunk.
            var exitCount = result.Edges.GroupBy(e => e.From)
                .ToDictionary(g => g.Key, g => g.Count(e => !IsLoop(e)));

            // straight runs first, then the rules that change rows, the loops
            // last; each group in order of length, then of rule order
            var edgeOrder = result.Edges
                .OrderBy(e => IsLoop(e) ? 2 : e.From.Row != e.To.Row ? 1 : 0)
                .ThenBy(e => Math.Abs(e.To.Column - e.From.Column) + Math.Abs(e.To.Row - e.From.Row))
                .ThenBy(e => e.Rules.Count == 0 ? int.MaxValue : e.Rules.Min(r => r.SortOrder))
                .ToList();
            foreach (var e in edgeOrder)
            {
                var fromLeft = Left(e.From.Column);
                var toLeft = Left(e.To.Column);

                if (IsLoop(e))
                {
                    e.Route = TimelineRouteKind.Loop;
                    e.SourceTrunk = SourceTrunk(e.From);
                    Track(e, e.To.Row);
                    continue;
                }

                // straight along the lane
                if (e.From.Row == e.To.Row
                    && ColumnsClear(e.From.Row, e.From.Column, e.To.Column)
                    && RunFree(e.From.Row, fromLeft + m.NodeWidth, toLeft))
                {
                    e.Route = TimelineRouteKind.Straight;
                    RowRun(e.From.Row, fromLeft + m.NodeWidth, toLeft);
                    continue;
                }

                // several rules may share a lane; what fits neither on the
                // target's lane nor on the source's runs through the gap above
                // the target's row
                var forkSource = exitCount.GetValueOrDefault(e.From) > 1;
                // When several edges share a target, Join is tried first so they meet on the
                // target's left trunk. Otherwise Fork is tried first, and a Track is the fallback.
                var sharedTarget = result.Edges.Count(x => x.To == e.To && !IsLoop(x)) > 1;
                if (!(sharedTarget
                        ? Join(e, fromLeft, forkSource) || Fork(e, toLeft)
                        : Fork(e, toLeft) || Join(e, fromLeft, forkSource)))
                {
                    e.Route = TimelineRouteKind.Track;
                    e.SourceTrunk = SourceTrunk(e.From);
                    e.TargetTrunk = TargetTrunk(e.To);
                    // A track runs in the gap above the target's row. Gap index -1 is the space
                    // above row 0, which GapHeight and GapTop both handle.
                    Track(e, e.To.Row - 1);
                }
            }

            // ---------- rows ----------------------------------------------------
            // a row sits below the tracks of the gap above it and the tags of
            // its own nodes
            var top = m.Margin + (result.HasBand ? m.BandCaption : 0);
            var rowY = new double[rowCount];
            for (var r = 0; r < rowCount; r++)
                rowY[r] = r == 0
                    ? top + GapHeight(-1) + TagExtra(0)
                    : rowY[r - 1] + m.NodeHeight + Math.Max(m.MinRowGap, GapHeight(r - 1) + TagExtra(r) + 10);

            foreach (var n in result.Nodes)
                n.Rect = new TimelineRect(Left(n.Column), rowY[n.Row], m.NodeWidth, m.NodeHeight);

            // multi-row transitions: each edge turns and runs on its own trunk
            // x-position inside the margin, so parallel edges leaving a stage do
            // not cover one another
            var bottomPorts = new Dictionary<TimelineNode, int>();
            foreach (var e in edgeOrder)
            {
                var from = e.From.Rect;
                var to = e.To.Rect;
                var pts = e.Points;

                switch (e.Route)
                {
                    case TimelineRouteKind.Straight:
                        pts.Add(new TimelinePoint(from.Right, from.CenterY));
                        pts.Add(new TimelinePoint(to.X, to.CenterY));
                        SetLabel(e, from.Right, to.X, to.CenterY);
                        break;

                    case TimelineRouteKind.Fork:
                        {
                            var trunk = RightTrunkX(e);
                            pts.Add(new TimelinePoint(from.Right, from.CenterY));
                            pts.Add(new TimelinePoint(trunk, from.CenterY));
                            pts.Add(new(trunk, to.CenterY));
                            pts.Add(new TimelinePoint(to.X, to.CenterY));
                            SetLabel(e, trunk, to.X, to.CenterY);
                            break;
                        }

                    case TimelineRouteKind.Join:
                        {
                            var trunk = LeftTrunkX(e);
                            pts.Add(new TimelinePoint(from.Right, from.CenterY));
                            pts.Add(new TimelinePoint(trunk, from.CenterY));
                            pts.Add(new TimelinePoint(trunk, to.CenterY));
                            pts.Add(new TimelinePoint(to.X, to.CenterY));
                            SetLabel(e, from.Right, trunk, from.CenterY);
                            break;
                        }

                    case TimelineRouteKind.Track:
                        {
                            var tx = RightTrunkX(e);
                            var rx = LeftTrunkX(e);
                            var y = TrackY(e);
                            pts.Add(new TimelinePoint(from.Right, from.CenterY));
                            pts.Add(new TimelinePoint(tx, from.CenterY));
                            pts.Add(new(tx, y));
                            pts.Add(new(rx, y));
                            pts.Add(new(rx, to.CenterY));
                            pts.Add(new TimelinePoint(to.X, to.CenterY));
                            SetLabel(e, Math.Min(tx, rx), Math.Max(tx, rx), y);
                            break;
                        }

                    case TimelineRouteKind.Loop:
                        {
                            var x = RightTrunkX(e);
                            var y = TrackY(e);
                            var rx = LoopEntryX(e.To);
                            // across the gap below the target's row and into the
                            // target from below
                            pts.Add(new TimelinePoint(from.Right, from.CenterY));
                            pts.Add(new TimelinePoint(x, from.CenterY));
                            pts.Add(new(x, y));
                            pts.Add(new(rx, y));
                            pts.Add(new(rx, to.Bottom));
                            SetLabel(e, Math.Min(x, rx), Math.Max(x, rx), y);
                            break;
                        }
                }
            }

            // ---------- decisions -----------------------------------------------
            // a card whose several outgoing arrows are all queue outcomes gets a
            // rotated square where they part; labels that would sit under the
            // square move right of it
            const double clear = 4;             // graph space
            foreach (var group in result.Edges.Where(e => e.Rules.Count > 0).GroupBy(e => e.From))
            {
                var transitions = group.ToList();
                if (transitions.Count < 2) continue;
                if (transitions.Any(e => e.Rules.Any(r => r.TriggerType != PipelineTriggerTypeEnum.QueueOutcome))) continue;
                var node = group.Key;
                // The diamond sits on the shared right trunk of the first edge that has one. The
                // default value of SourceTrunk is not shown; the check only uses values of 0 or
                // more. With no such edge, it sits just right of the card.
                var first = transitions.FirstOrDefault(e => e.SourceTrunk >= 0);
                var x = first is null ? node.Rect.Right + m.TrunkInset : RightTrunkX(first);
                var decision = new TimelineDecision
                {
                    Node = node,
                    Center = new TimelinePoint(x, node.Rect.CenterY),
                    HalfSize = m.DecisionHalf
                };
                decision.Rules.AddRange(transitions.SelectMany(e => e.Rules).OrderBy(r => r.SortOrder));
                result.Decisions.Add(decision);
                var cx = x + m.DecisionHalf + clear;
                // A label that spans the diamond's centre line and straddles its right edge plus
                // the clear gap is trimmed to start right of the diamond.
                foreach (var e in transitions.Where(e =>
                    Math.Abs(e.LabelY - decision.Center.Y) < 1 && e.LabelLeft < cx && e.LabelRight > cx))
                    SetLabel(e, cx, e.LabelRight, e.LabelY);
            }

            ClearLabelsOfCrossings(result.Edges, m.TrackLine / 2);

            // ---------- size ----------------------------------------------------

            var maxColumn = result.Nodes.Count == 0 ? 0 : result.Nodes.Max(n => n.Column);
            // Half a column gap is added after the last column to leave room for trunks to the
            // right of it.
            result.Width = Left(maxColumn) + m.NodeWidth + m.ColumnGap / 2 + m.Margin;
            // the gap below the last row holds the loops into it
            result.Height = (rowCount == 0 ? top : rowY[rowCount - 1] + m.NodeHeight)
                + GapHeight(rowCount - 1) + m.Margin;

            if (result.HasBand)
                result.BandRect = new(0, m.Margin / 2, result.Width, rowY[0] + m.NodeHeight + 10 - m.Margin / 2);

            double Left(int column) => m.Margin + column * (m.NodeWidth + m.ColumnGap);

            bool ColumnsClear(int row, int afterColumn, int beforeColumn)
            {
                for (var c = afterColumn + 1; c < beforeColumn; c++)
                {
                    if (cells.ContainsKey((row, c))) return false;
                }
                return true;
            }

            // Trunk slots are numbered per column in the order sources first claim them. A node
            // reuses its slot, so every edge leaving it shares one vertical x.
            int SourceTrunk(TimelineNode node)
            {
                if (!sourceTrunks.TryGetValue(node.Column, out var list))
                    sourceTrunks[node.Column] = list = [];
                var index = list.IndexOf(node);
                if (index < 0)
                {
                    list.Add(node);
                    index = list.Count - 1;
                }
                return index;
            }

            int TargetTrunk(TimelineNode node)
            {
                if (!targetTrunks.TryGetValue(node.Column, out var list))
                    targetTrunks[node.Column] = list = [];
                var index = list.IndexOf(node);
                if (index < 0)
                {
                    list.Add(node);
                    index = list.Count - 1;
                }
                return index;
            }

            double RightTrunkX(TimelineEdge e) =>
                Left(e.From.Column) + m.NodeWidth + m.TrunkInset + e.SourceTrunk * m.TrunkStep;

            double LeftTrunkX(TimelineEdge e) =>
                Left(e.To.Column) - m.TrunkInset - e.TargetTrunk * m.TrunkStep;

            // Runs count as overlapping only beyond a 0.5 tolerance, so runs that touch end to end
            // can share a row.
            bool RunFree(int row, double left, double right) =>
                !rowRuns.TryGetValue(row, out var runs)
                || runs.All(r => right <= r.Left + 0.5 || left >= r.Right - 0.5);

            void RowRun(int row, double left, double right)
            {
                if (!rowRuns.TryGetValue(row, out var runs))
                    rowRuns[row] = runs = [];
                runs.Add((left, right));
            }

            void Track(TimelineEdge e, int gap)
            {
                if (!tracks.TryGetValue(gap, out var list))
                    tracks[gap] = list = [];
                e.TrackGap = gap;
                e.TrackIndex = list.Count;
                list.Add(e);
            }

            // An edge counts as a loop when the walk marked it or when it does not point right.
            // Once columns are set, a back edge the walk missed still routes as a loop, and a
            // same-column edge never takes a trunk.
            bool IsLoop(TimelineEdge e) => loops.Contains(e) || e.To.Column <= e.From.Column;

            double GapHeight(int gap) =>
                tracks.TryGetValue(gap, out var list)
                    ? 14 + list.Sum(x => TrackExtent(x)) * m.TrackLine
                    : 0;

            double TagExtra(int row) =>
                result.Nodes.Any(n => n.Row == row && n.HasTags) ? m.TagHeight : 0;

            double GapTop(int gap) => gap >= 0 ? rowY[gap] + m.NodeHeight : top;

            double TrackY(TimelineEdge e)
            {
                var before = tracks[e.TrackGap].Take(e.TrackIndex).Sum(x => TrackExtent(x));
                // Each track is stacked below the earlier tracks in its gap. It is centred within
                // its own extent of lines and starts 10 below the gap's top.
                return GapTop(e.TrackGap) + 10 + (before + TrackExtent(e) / 2.0) * m.TrackLine;
            }

            // loops entering one node spread out from its centre, alternating sides
            double LoopEntryX(TimelineNode node)
            {
                var used = bottomPorts.GetValueOrDefault(node);
                bottomPorts[node] = used + 1;
                // The offsets follow 0, +18, -18, +36, -36 for used = 0, 1, 2, 3, 4. They are
                // clamped to stay 14 inside the card.
                var offset = (used + 1) / 2 * 18 * (used % 2 == 1 ? 1 : -1);
                return Math.Clamp(node.Rect.CenterX + offset, node.Rect.X + 14, node.Rect.Right - 14);
            }

            // down the source's trunk, then along the target's lane
            bool Fork(TimelineEdge e, double toLeft)
            {
                // Fork needs the target lane to be clear between the two columns. Its trunk slot
                // is taken before the run check, so a Fork that fails can still leave the source
                // holding a slot.
                if (e.From.Row == e.To.Row || !ColumnsClear(e.To.Row, e.From.Column, e.To.Column)) return false;
                e.SourceTrunk = SourceTrunk(e.From);
                var trunk = RightTrunkX(e);
                if (!RunFree(e.To.Row, trunk, toLeft)) return false;
                e.Route = TimelineRouteKind.Fork;
                RowRun(e.To.Row, trunk, toLeft);
                return true;
            }

            // along the source's lane, then down the target's trunk
            bool Join(TimelineEdge e, double fromLeft, bool forkSource)
            {
                if (e.From.Row == e.To.Row || forkSource || !ColumnsClear(e.From.Row, e.From.Column, e.To.Column)) return false;
                e.TargetTrunk = TargetTrunk(e.To);
                var trunk = LeftTrunkX(e);
                if (!RunFree(e.From.Row, fromLeft + m.NodeWidth, trunk)) return false;
                e.Route = TimelineRouteKind.Join;
                RowRun(e.From.Row, fromLeft + m.NodeWidth, trunk);
                return true;
            }
        }

        /// <summary>
        /// Moves a label off the vertical segments that cross it: it takes the
        /// widest free span between (or beside) those crossings.
        /// </summary>
        private static void ClearLabelsOfCrossings(List<TimelineEdge> edges, double halfHeight)
        {
            const double clear = 4;
            var verticals = edges.SelectMany(e => e.Points.Zip(e.Points.Skip(1)))
                .Where(s => s.First.X == s.Second.X && s.First.Y != s.Second.Y)
                .Select(s => (X: s.First.X, Top: Math.Min(s.First.Y, s.Second.Y),
                    Bottom: Math.Max(s.First.Y, s.Second.Y)))
                .ToList();

            foreach (var e in edges.Where(e => e.Rules.Count > 0))
            {
                // The label's half-height grows with its rule count, one line per rule, matching
                // TrackExtent.
                var half = halfHeight * Math.Max(1, e.Rules.Count);
                var blocked = verticals
                    .Where(v => v.X > e.LabelLeft + clear && v.X < e.LabelRight - clear
                        && v.Top < e.LabelY + half && v.Bottom > e.LabelY - half)
                    .Select(v => v.X)
                    .Distinct()
                    .OrderBy(x => x)
                    .ToList();
                if (blocked.Count == 0) continue;

                // the span before the first crossing, unless a later one is wider
                var left = e.LabelLeft;
                var right = blocked[0] - clear;
                var gapLeft = blocked[0] + clear;
                foreach (var x in blocked.Skip(1).Append(e.LabelRight + clear))
                {
                    var gapRight = x - clear;
                    if (gapRight - gapLeft > right - left)
                    {
                        left = gapLeft;
                        right = gapRight;
                    }
                    gapLeft = x + clear;
                }
                SetLabel(e, left, right, e.LabelY);
            }
        }

        private static void SetLabel(TimelineEdge e, double left, double right, double y)
        {
            e.LabelLeft = left;
            e.LabelRight = right;
            e.LabelY = y;
        }

        // the lines a track takes: one per rule, at least one
        internal static int TrackExtent(TimelineEdge e) => Math.Max(1, e.Rules.Count);
    }
}
