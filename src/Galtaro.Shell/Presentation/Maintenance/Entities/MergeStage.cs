namespace Galtaro.Shell.Presentation.Maintenance.Entities;

/// <summary>What the merge panel shows.</summary>
public enum MergeStage
{
    /// <summary>
    /// Editing until the merge completes; Done shows the result.
    /// </summary>
    Editing,
    Done,
}
