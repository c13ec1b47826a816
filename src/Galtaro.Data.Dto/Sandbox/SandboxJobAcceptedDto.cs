/*
 * Carries only the Guid JobId of an accepted sandbox job.
 */
namespace Galtaro.Data.Dto.Sandbox;

public class SandboxJobAcceptedDto
{
    public Guid JobId { get; set; }
}
