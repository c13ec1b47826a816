namespace Galtaro.Data.Dto.Sandbox;

/// <summary>
/// What a sandbox provisioning job does.
/// </summary>
public enum SandboxOperationEnum
{
}
