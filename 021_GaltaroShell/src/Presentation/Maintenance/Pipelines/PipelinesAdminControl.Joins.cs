namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

public sealed partial class PipelinesAdminControl
{
    /// <summary>
    /// One entry of a choice drop-down: the shown label and the value written back (the combo
    /// shows the label through ToString).
    /// </summary>
    private sealed record Choice(string Label, object? Value)
    {
        public override string ToString() => Label;
    }
}
