namespace Galtaro.Shell.Services.Hub;

/// <summary>
/// Holds the per-process instance id used to address this app instance on the hub.
/// </summary>
public sealed class AppInstanceContext : IAppInstanceContext
{
    /// <summary>
    /// A new id on each process start, so a restarted app counts as a new instance on the hub.
    /// </summary>
    public Guid InstanceId { get; } = Guid.NewGuid();
}
