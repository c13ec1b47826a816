namespace Galtaro.Data.Dto.Sandbox;

/// <summary>
/// State of a tenant sandbox.
/// </summary>
public enum SandboxStatusEnum
{
    None,
    NotProvisioned,
    NotStarted,
    Up,
    Failed,
}
