namespace Galtaro.Shell.Presentation.Editors;

public sealed partial class EntityIntakeControl
{
    /// <summary>
    /// Quiet time after the last edit before the duplicate check runs (the value of the
    /// EntityIntakeControl.3 version, whose constructor and OnLoaded clash with the built one).
    /// </summary>
    private static readonly TimeSpan DuplicateDebounce = TimeSpan.FromMilliseconds(400);
}
