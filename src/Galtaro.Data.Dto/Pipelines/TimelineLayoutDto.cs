using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// A point on the board's canvas.
/// </summary>
public readonly record struct TimelinePoint(double X, double Y);

/// <summary>
/// An axis-aligned rectangle on the canvas.
/// </summary>
public readonly record struct TimelineRect(double X, double Y, double Width, double Height)
{
    /// <summary>
    /// The right edge.
    /// </summary>
    public double Right => X + Width;

    /// <summary>
    /// The bottom edge.
    /// </summary>
    public double Bottom => Y + Height;

    /// <summary>
    /// The horizontal midpoint.
    /// </summary>
    public double CenterX => X + (Width / 2);

    /// <summary>
    /// The vertical midpoint.
    /// </summary>
    public double CenterY => Y + (Height / 2);

    /// <summary>
    /// Whether the segment between these two points passes through this rectangle.
    /// </summary>
    public bool CutBy(TimelinePoint a, TimelinePoint b)
    {
        // The segment is reduced to its bounding box, so the test is box against rectangle, not a
        // true line clip. For the axis-aligned pieces of an orthogonal route, the two are the
        // same.
        var lx = Math.Min(a.X, b.X);
        // Taking min and max makes the result independent of which endpoint is a and which is b.
        var sx = Math.Max(a.X, b.X);
        var ly = Math.Min(a.Y, b.Y);
        // The 0.5 shrink on each side means a segment grazing an edge, e.g. a horizontal line at Y
        // equal to the rectangle's Bottom, does not count as a cut. Neither does one whose end
        // stops within half a unit inside the rectangle.
        var sy = Math.Max(a.Y, b.Y);

        // An endpoint that just touches an edge is not a cut.
        return lx < Right - 0.5 && sx > X + 0.5 && ly < Bottom - 0.5 && sy > Y + 0.5;
    }
}

/// <summary>
/// What a node encodes on the board.
/// </summary>
public enum TimelineNodeKind
{
    /// <summary>
    /// A real stage of the pipeline on view.
    /// </summary>
    Stage,

    /// <summary>
    /// A stage one of those stages can move a record to but which is not on this view.
    /// </summary>
    Destination,

    /// <summary>
    /// A boundary a moved record is carried across.
    /// </summary>
    Boundary,

    /// <summary>
    /// A hand-off from this pipeline to a stage of another pipeline.
    /// </summary>
    HandOffOut,

    /// <summary>
    /// An arrival from another pipeline into a stage of this one.
    /// </summary>
    HandOffIn,
}

/// <summary>
/// A transition a record may leave a stage by.
/// </summary>
/// <param name="PipelineId">The pipeline the rule belongs to.</param>
/// <param name="PipelineName">The pipeline's name.</param>
/// <param name="FromStageName">The stage the record is sitting in; <see langword="null"/> for an any-stage rule.</param>
/// <param name="Rule">The transition itself.</param>
public sealed record TimelineSource(int PipelineId, string PipelineName, string? FromStageName, PipelineTransitionDto Rule);

/// <summary>
/// One stage card on the board.
/// </summary>
public sealed class TimelineNode
{
    /// <summary>
    /// What the node is.
    /// </summary>
    public TimelineNodeKind Kind
    {
        // Kind decides which other members are meaningful: Stage uses Stage, Destination uses the
        // Other* and TargetStageId members.
        get; init;
    }

    /// <summary>
    /// The stage being drawn; <see langword="null"/> on a node that stands for no stage of the view.
    /// </summary>
    public PipelineStageDto? Stage
    {
        // NodeFor reads Stage.Id only after checking Kind is Stage, so a Stage-kind node should
        // always carry a Stage.
        get; init;
    }

    /// <summary>
    /// The identity of the stage a destination stands for.
    /// </summary>
    public int TargetStageId
    {
        get; init;
    }

    /// <summary>
    /// The pipeline a destination stands for.
    /// </summary>
    public int OtherPipelineId
    {
        get; init;
    }

    /// <summary>
    /// The name of the other pipeline, on a destination card.
    /// </summary>
    public string? OtherPipelineName
    {
        get; init;
    }

    /// <summary>
    /// The name of the other stage.
    /// </summary>
    public string? OtherStageName
    {
        get; init;
    }

    /// <summary>
    /// Whether the card stands on the band.
    /// </summary>
    public bool InBand
    {
        // Written only from inside the assembly, by the layout; callers read it after layout has
        // run.
        get; internal set;
    }

    /// <summary>
    /// The rules that leave the stage.
    /// </summary>
    public List<TimelineSource> Sources
    {
        get;
    } = new();

    /// <summary>
    /// The any-stage rules of the same pipeline, which the card carries as tags.
    /// </summary>
    public List<PipelineTransitionDto> AnyStageRules
    {
        get;
    } = new();

    /// <summary>
    /// The arriving rules the card carries as tags.
    /// </summary>
    public List<TimelineSource> InboundTags
    {
        get;
    } = new();

    /// <summary>
    /// Whether the card carries any any-stage or arriving rule as a tag.
    /// </summary>
    public bool HasTags => AnyStageRules.Count > 0 || InboundTags.Count > 0;

    /// <summary>
    /// The column the node stands in.
    /// </summary>
    public int Column
    {
        // Column and Row are grid cells, while Rect holds the canvas position derived from them;
        // the two must stay consistent.
        get; internal set;
    }

    /// <summary>
    /// The row the node stands in.
    /// </summary>
    public int Row
    {
        get; internal set;
    }

    /// <summary>
    /// Where the card sits.
    /// </summary>
    public TimelineRect Rect
    {
        get; internal set;
    }
}

/// <summary>
/// How an edge gets between its two endpoints.
/// </summary>
public enum TimelineRouteKind
{
    /// <summary>
    /// One orthogonal bend between an origin and a target point.
    /// </summary>
    Bend,

    /// <summary>
    /// Straight down a column's rail.
    /// </summary>
    Spine,

    /// <summary>
    /// Across one cell.
    /// </summary>
    Across,

    /// <summary>
    /// Out to a track in the gap between two bands and back in.
    /// </summary>
    Track,

    /// <summary>
    /// Out to the gap beside the bands and back in.
    /// </summary>
    Trunk,

    /// <summary>
    /// Straight from one stage to the next.
    /// </summary>
    Straight,

    /// <summary>
    /// From a decision out to one of its branches.
    /// </summary>
    Fork,

    /// <summary>
    /// From a branch back into the lane it left.
    /// </summary>
    Join,

    /// <summary>
    /// Back into a stage earlier on the walk.
    /// </summary>
    Loop,
}

/// <summary>
/// A transition drawn between two stages, possibly between two pipelines.
/// </summary>
public sealed class TimelineEdge
{
    /// <summary>
    /// The node the edge leaves.
    /// </summary>
    public required TimelineNode From
    {
        get; init;
    }

    /// <summary>
    /// The node the edge arrives at.
    /// </summary>
    public required TimelineNode To
    {
        get; init;
    }

    /// <summary>
    /// How the edge gets between its two endpoints.
    /// </summary>
    public TimelineRouteKind Route
    {
        get; internal set;
    }

    /// <summary>
    /// The rules the edge carries — usually one, but several when one pair of stages is joined by more than one rule.
    /// </summary>
    public List<PipelineTransitionDto> Rules
    {
        get;
    } = new();

    /// <summary>
    /// Where the route runs, in order, ending at the arrow.
    /// </summary>
    public List<TimelinePoint> Points
    {
        get;
    } = new();

    /// <summary>
    /// The left edge of the edge's label.
    /// </summary>
    public double LabelLeft
    {
        get; internal set;
    }

    /// <summary>
    /// The right edge of the edge's label.
    /// </summary>
    public double LabelRight
    {
        get; internal set;
    }

    /// <summary>
    /// The top edge of the edge's label.
    /// </summary>
    public double LabelY
    {
        get; internal set;
    }

    /// <summary>
    /// -1 marks no trunk assigned; 0 and above index a trunk. Code reading these must test for -1
    /// before using the value as an index.
    /// </summary>
    internal int SourceTrunk = -1;
    /// <summary>
    /// Uses the same -1 convention as SourceTrunk, for the trunk at the arriving end.
    /// </summary>
    internal int TargetTrunk = -1;

    /// <summary>
    /// The track's lane, only set on a track route.
    /// </summary>
    internal int TrackIndex = -1;

    /// <summary>
    /// The gap the edge's track runs in.
    /// </summary>
    internal int TrackGap;
}

/// <summary>
/// Values driving the timeline layout, grouped so its call site needs one argument.
/// </summary>
public sealed record TimelineMetrics
{
    /// <summary>
    /// How wide a stage card is drawn.
    /// </summary>
    public double NodeWidth
    {
        // Column pitch is NodeWidth plus ColumnGap: with the defaults, 180 + 170 = 350 units from
        // one column's left edge to the next.
        get; init;
    } = 180;

    /// <summary>
    /// How tall a stage card is drawn.
    /// </summary>
    public double NodeHeight
    {
        // With the defaults, one row takes at least NodeHeight plus MinRowGap, 64 + 40 = 104
        // units, before any tag boxes or band caption are added.
        get; init;
    } = 64;

    /// <summary>
    /// Horizontal clearance between two adjacent columns, which is where arrows run.
    /// </summary>
    public double ColumnGap
    {
        // The gap has to fit the rails, kept TrackLine from the cards on both sides, plus any
        // trunks. With the defaults, 22 + 22 = 44 of the 170 units go to rail clearance.
        get; init;
    } = 170;

    /// <summary>
    /// The smallest vertical gap between two stages.
    /// </summary>
    public double MinRowGap
    {
        get; init;
    } = 40;

    /// <summary>
    /// Space left around a node for the band and the tag boxes above it.
    /// </summary>
    public double Margin
    {
        get; init;
    } = 24;

    /// <summary>
    /// The strip at the head of a band that names the pipeline.
    /// </summary>
    public double BandCaption
    {
        get; init;
    } = 26;

    /// <summary>
    /// The depth of each tag box above a stage.
    /// </summary>
    public double TagHeight
    {
        // Each tag a card carries adds one TagHeight above it, so a card with two tags needs 2 ×
        // 24 = 48 units more headroom.
        get; init;
    } = 24;

    /// <summary>
    /// How far a rail is kept from the stage cards on either side of it.
    /// </summary>
    public double TrackLine
    {
        get; init;
    } = 22;

    /// <summary>
    /// How far a shared trunk is held from the corner it rises from.
    /// </summary>
    public double TrunkInset
    {
        // Trunks on one side of a column sit at TrunkInset, then TrunkInset + TrunkStep, and so
        // on. With the defaults these are 18, 28 and 38 units out from the corner, so the count a
        // gap can hold is bounded by ColumnGap.
        get; init;
    } = 18;

    /// <summary>
    /// How far apart two trunks on the same side of one column are.
    /// </summary>
    public double TrunkStep
    {
        get; init;
    } = 10;

    /// <summary>
    /// Half the diagonal of a conditional-move decision diamond.
    /// </summary>
    public double DecisionHalf
    {
        // The full diamond spans twice this value, 14 units by default, across each diagonal.
        get; init;
    } = 7;
}

/// <summary>
/// A conditional-move decision diamond drawn on the board.
/// </summary>
public sealed class TimelineDecision
{
    /// <summary>
    /// The node the decision belongs to.
    /// </summary>
    public required TimelineNode Node
    {
        get; init;
    }

    /// <summary>
    /// The stage of the node the decision belongs to (the pipelines editor finds a stage's decision by it).
    /// </summary>
    public PipelineStageDto? Stage => Node.Stage;

    /// <summary>
    /// The rules the decision stands for.
    /// </summary>
    public List<PipelineTransitionDto> Rules
    {
        get;
    } = new();

    /// <summary>
    /// The diamond's own centre.
    /// </summary>
    public TimelinePoint Center
    {
        get; init;
    }

    /// <summary>
    /// Half the diagonal of the diamond.
    /// </summary>
    public double HalfSize
    {
        // Copied per decision, so a diamond keeps its size even if a different metrics record is
        // used later.
        get; init;
    }
}

/// <summary>
/// A layout of one or more pipelines: nodes with their cells, edges with the route each takes, and the band they are
/// drawn on.
/// </summary>
public sealed class PipelineTimeline
{
    /// <summary>
    /// The cards, in the order the layout produced them.
    /// </summary>
    public List<TimelineNode> Nodes
    {
        get;
    } = new();

    /// <summary>
    /// The transitions, in the order they were gathered.
    /// </summary>
    public List<TimelineEdge> Edges
    {
        get;
    } = new();

    /// <summary>
    /// The conditional-move decisions, in the order they are drawn.
    /// </summary>
    public List<TimelineDecision> Decisions
    {
        get;
    } = new();

    /// <summary>
    /// Whether the diagram is laid on a band.
    /// </summary>
    public bool HasBand
    {
        // When false, BandRect carries no meaning and is left at its default.
        get; internal set;
    }

    /// <summary>
    /// The band the nodes are laid against.
    /// </summary>
    public TimelineRect BandRect
    {
        get; internal set;
    }

    /// <summary>
    /// How wide the diagram as a whole is.
    /// </summary>
    public double Width
    {
        // Width and Height bound the whole drawing, including bands, tags and routed edges, and
        // are set by the layout.
        get; internal set;
    }

    /// <summary>
    /// How tall the diagram as a whole is.
    /// </summary>
    public double Height
    {
        get; internal set;
    }

    /// <summary>
    /// The card standing for a stage, or <see langword="null"/> when there is none.
    /// </summary>
    public TimelineNode? NodeFor(int stageId)
    {
        // Only Stage-kind nodes match, so a Destination card for the same stage id is never
        // returned. If two Stage cards share an id, the first in Nodes order wins. The &&
        // short-circuits, so Stage is dereferenced only on Stage-kind nodes.
        return Nodes.FirstOrDefault(n => n.Kind == TimelineNodeKind.Stage && n.Stage.Id == stageId);
    }
}
