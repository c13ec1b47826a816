/*
 * Typed client for the caller's own sandbox: reading its status, provisioning it, extending its
 * lifetime, deleting it, and starting a session with or without it.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Areas.Sandbox;

public class SandboxArea : GaltaroTenantAreaBase
{
    public SandboxArea(IAuthenticatedWebClient client) : base(client, "sandbox") { }

    public Task<SandboxStatusDto> GetMineAsync() =>
        GetAsync<SandboxStatusDto>("mine/status");

    /// <summary>
    /// Provision and delete return an accepted-job DTO while extend returns the status directly;
    /// provision and extend send the hours in the same TTL request body.
    /// </summary>
    public Task<SandboxJobAcceptedDto> ProvisionMineAsync(int ttlHours) =>
        PostAsync<SandboxJobAcceptedDto>("mine/provision", new SandboxTtlRequestDto { TtlHours = ttlHours });

    public Task<SandboxStatusDto> ExtendMineAsync(int ttlHours) =>
        PostAsync<SandboxStatusDto>("mine/extend", new SandboxTtlRequestDto { TtlHours = ttlHours });

    public Task<SandboxJobAcceptedDto> DeleteMineAsync() =>
        PostAsync<SandboxJobAcceptedDto>("mine/delete");

    /// <summary>
    /// The reply is an auth result rather than a sandbox DTO.
    /// </summary>
    public Task<AuthResultDto> StartSessionAsync(bool useSandbox) =>
        PostAsync<AuthResultDto>("session", new SandboxSessionRequestDto { UseSandbox = useSandbox });

    /// <summary>Whether the caller may pick the sandbox at sign-in, and whether a sandbox already exists.</summary>
    public Task<SandboxAvailabilityDto> GetSessionAvailabilityAsync() =>
        GetAsync<SandboxAvailabilityDto>("session");
}
