namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// How a results column renders a cell from its descriptor.
/// </summary>
public enum SearchColumnKind
{
    /// <summary>Plain text cell.</summary>
    Text,

    /// <summary>Stacked cell.</summary>
    Stacked,

    /// <summary>Typed cell.</summary>
    Typed,

    /// <summary>Go-to link into an entity.</summary>
    GoToEntity,

    /// <summary>Go-to link into an order.</summary>
    GoToOrder,

    /// <summary>Band header — a layout marker, not a data column.</summary>
    Band
}
