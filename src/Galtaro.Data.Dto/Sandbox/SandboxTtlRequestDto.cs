/*
 * Mutable class carrying a single hour count, with no range enforced.
 */
namespace Galtaro.Data.Dto.Sandbox;

public class SandboxTtlRequestDto
{
	public int TtlHours { get; set; }
}
