namespace Galtaro.Shell.Presentation.Editors;

public sealed partial class EntityIntakeControl
{
    /// <summary>
    /// Quiet time after the last edit before the duplicate check runs.
    /// </summary>
    private static readonly TimeSpan DuplicateDebounce = TimeSpan.FromMilliseconds(400);
}
