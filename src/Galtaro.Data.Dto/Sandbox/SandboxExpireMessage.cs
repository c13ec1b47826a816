/*
 * Message carrying an environment id and its scheduled UTC expiry time.
 */
namespace Galtaro.Data.Dto.Sandbox;

public record SandboxExpireMessage(int EnvironmentId, DateTime ScheduledExpiresAtUtc);
