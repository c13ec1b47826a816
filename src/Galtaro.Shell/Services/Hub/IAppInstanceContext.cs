namespace Galtaro.Shell.Services.Hub;

/// <summary>Identifies this running app instance (one per process).</summary>
public interface IAppInstanceContext
{
    Guid InstanceId { get; }
}
