namespace Galtaro.Shell.Controls;

/// <summary>
/// A DataContext that names the entity a <see cref="JumpToButton"/> inside it navigates to when the
/// button has no EntityId of its own.
/// </summary>
public interface IEntityJumpContext
{
    /// <summary>Entity to open; zero or less means none.</summary>
    int JumpEntityId { get; }
}
