namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>Where tapping a result jumps to.</summary>
public enum SearchJump
{
    /// <summary>
    /// None means tapping a result does not navigate.
    /// </summary>
    None,
    Entity,
    Order
}
