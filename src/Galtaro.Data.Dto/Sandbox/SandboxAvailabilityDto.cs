/*
 * Reports whether a sandbox exists and, optionally, when it expires.
 */
namespace Galtaro.Data.Dto.Sandbox;

public class SandboxAvailabilityDto
{
    public bool Exists { get; set; }

    public DateTime? ExpiresAtUtc { get; set; }
}
