/*
 * Mutable class with one flag selecting whether the sandbox is used.
 */
namespace Galtaro.Data.Dto.Sandbox;

public class SandboxSessionRequestDto
{
	public bool UseSandbox { get; set; }
}
