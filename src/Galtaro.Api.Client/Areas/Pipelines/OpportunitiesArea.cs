/*
 * Client for the opportunities area: filtered queries, single-opportunity edits, stage moves with
 * pause and resume, links to other records and appointment activation, each one HTTP call through
 * the base helpers with ids in the path.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Api.Client.Areas.Pipelines;

public class OpportunitiesArea : GaltaroTenantAreaBase
{
    public OpportunitiesArea(IAuthenticatedWebClient client) : base(client, "opportunities")
    {
    }

    /// <summary>
    /// All four filters go into an anonymous query object, including those left null; openOnly
    /// defaults to false.
    /// </summary>
    public Task<List<OpportunityDto>> QueryAsync(int? pipelineId = null, int? entityId = null,
        int? ownerUserId = null, bool openOnly = false)
        => GetAsync<List<OpportunityDto>>("", new
        {
            pipelineId,
            entityId,
            ownerUserId,
            openOnly,
        });

    /// <summary>
    /// The generic GetAsync&lt;OpportunityDto&gt; with a string path resolves to the base helper,
    /// not this non-generic overload.
    /// </summary>
    public Task<OpportunityDto?> GetAsync(int id) => GetAsync<OpportunityDto>($"{id}");

    public Task<OpportunityDto?> SaveAsync(OpportunityDto opportunity) => PostAsync<OpportunityDto>("", opportunity);

    /// <summary>
    /// The string argument resolves to the base DeleteAsync, so this int overload does not call
    /// itself.
    /// </summary>
    public Task DeleteAsync(int id) => DeleteAsync($"{id}");

    public Task<List<OpportunityStageHistoryDto>> GetHistoryAsync(int id) => GetAsync<List<OpportunityStageHistoryDto>>($"{id}/history");

    public Task<List<OpportunityMoveOptionDto>> GetMoveOptionsAsync(int id)
        => GetAsync<List<OpportunityMoveOptionDto>>($"{id}/move-options");

    public Task<OpportunityDto?> MoveAsync(int id, OpportunityMoveRequestDto request)
        => PostAsync<OpportunityDto>($"{id}/move", request);

    public Task<OpportunityDto?> PauseAsync(int id, OpportunityPauseRequestDto request)
        => PostAsync<OpportunityDto>($"{id}/pause", request);

    public Task<OpportunityDto?> ResumeAsync(int id) => PostAsync<OpportunityDto>($"{id}/resume", null);

    public Task<List<OpportunityLinkDto>> GetLinksAsync(int id) => GetAsync<List<OpportunityLinkDto>>($"{id}/links");

    /// <summary>
    /// The link type's numeric value goes into the path: id 4, a type whose value is 2 and source
    /// 15 give "4/links/2/15", posted with a null body.
    /// </summary>
    public Task AddLinkAsync(int id, OpportunityLinkTypeEnum type, int sourceId) => PostAsync($"{id}/links/{(int)type}/{sourceId}", null!);

    public Task RemoveLinkAsync(int id, int linkId) => DeleteAsync($"{id}/links/{linkId}");

    public Task<List<OpportunityDto>> GetForAppointmentAsync(int eventId)
        => GetAsync<List<OpportunityDto>>($"subject/appointment/{eventId}");

    public Task<AppointmentActivationDto?> GetActivationAsync(int eventId)
        => GetAsync<AppointmentActivationDto>($"subject/appointment/{eventId}/activation");

    public Task<AppointmentActivationDto?> ActivateAppointmentAsync(int eventId, AppointmentActivateRequestDto request)
        => PostAsync<AppointmentActivationDto>($"subject/appointment/{eventId}/activate", request);

    /// <summary>
    /// Appointment routes are keyed by eventId; arrive and revoke-share post a null body and return
    /// an AppointmentActivationDto.
    /// </summary>
    public Task<AppointmentActivationDto?> ArriveAsync(int eventId)
        => PostAsync<AppointmentActivationDto>($"subject/appointment/{eventId}/arrive", null);

    public Task<AppointmentActivationDto?> RevokeShareAsync(int eventId)
        => PostAsync<AppointmentActivationDto>($"subject/appointment/{eventId}/revoke-share", null);

    /// <summary>
    /// The optional after value is sent as a query field and is null when omitted.
    /// </summary>
    public Task<NextAppointmentDto?> GetNextAppointmentAsync(int? after = null)
        => GetAsync<NextAppointmentDto>("subject/appointment/next", new { after });
}
