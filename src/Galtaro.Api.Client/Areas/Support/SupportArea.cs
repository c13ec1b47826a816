/*
 * Client for the support area: a requester's tickets and messages, the agent queue and ticket
 * actions, channel settings, broadcasts and power-user applications. Each method forwards a path,
 * plus a body or an anonymous parameter object, to the inherited helpers and returns the resulting
 * DTO or immutable list. Ticket actions that need no body pass null as the content, while approve
 * and reject use the one-argument PostAsync. Optional filters are left out entirely when empty
 * rather than sent blank.
 */
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Support;

namespace Galtaro.Api.Client.Areas.Support;

public class SupportArea : GaltaroTenantAreaBase
{
    public SupportArea(IAuthenticatedWebClient client) : base(client, "support") { }

    public Task<SupportTicketDto> CreateTicketAsync(CreateSupportTicketDto dto)
        => PostAsync<SupportTicketDto>("tickets", dto);

    /// <summary>
    /// A null, empty or whitespace-only search sends no parameter object at all, so "  " behaves
    /// the same as no search.
    /// </summary>
    public Task<ImmutableList<SupportTicketDto>> GetMyTicketsAsync(string? search = null)
        => GetAsync<ImmutableList<SupportTicketDto>>("tickets/mine",
            string.IsNullOrWhiteSpace(search) ? null : new { search });

    public Task<SupportTicketDto> GetTicketAsync(int ticketId)
        => GetAsync<SupportTicketDto>($"tickets/{ticketId}");

    public Task<ImmutableList<SupportTicketMessageDto>> GetTicketMessagesAsync(int ticketId)
        => GetAsync<ImmutableList<SupportTicketMessageDto>>($"tickets/{ticketId}/messages");

    public Task<SupportTicketMessageDto> SendMessageAsync(int ticketId, SendSupportMessageDto dto)
        => PostAsync<SupportTicketMessageDto>($"tickets/{ticketId}/messages", dto);

    /// <summary>
    /// PostFileAsync takes the field name "file", then the file name, then the bytes and lastly the
    /// content type, which is a different order from this method's parameters. The attachment hangs
    /// off a message id, not a ticket id.
    /// </summary>
    public Task<SupportTicketMessageAttachmentDto> UploadAttachmentAsync(
        int messageId, string fileName, string contentType, byte[] content)
        => PostFileAsync<SupportTicketMessageAttachmentDto>(
            $"messages/{messageId}/attachments", "file", fileName, content, contentType);

    /// <summary>People the user may start a ticket for; a capability id narrows them to that capability's.</summary>
    public Task<ImmutableList<SupportTargetCandidateDto>> GetTargetCandidatesAsync(int? capabilityId = null)
        => GetAsync<ImmutableList<SupportTargetCandidateDto>>("targets",
            capabilityId is null ? null : new { capabilityId });

    // ----- Support agent -----

    /// <summary>Marks the ticket read.</summary>
    public Task<int> MarkTicketReadAsync(int ticketId)
        => PostAsync<int>($"tickets/{ticketId}/read", null);

    /// <summary>
    /// The switch on (includeInactive, search is blank) picks one of four parameter shapes, so a
    /// false flag or a blank search is never sent. For example, includeInactive false with search
    /// "x" sends only search. The (object?) cast on the first arm gives the switch a common type,
    /// since the anonymous types differ.
    /// </summary>
    public Task<ImmutableList<SupportTicketDto>> GetAgentQueueAsync(bool includeInactive = false, string? search = null)
        => GetAsync<ImmutableList<SupportTicketDto>>("agent/queue",
            (includeInactive, string.IsNullOrWhiteSpace(search)) switch
            {
                (false, true)  => (object?)null,
                (true,  true)  => new { includeInactive = true },
                (false, false) => new { search },
                (true,  false) => new { includeInactive = true, search }
            });

    /// <summary>
    /// Claim, resolve and close differ only in the last path segment; each posts no body and
    /// returns the updated ticket.
    /// </summary>
    public Task<SupportTicketDto> ClaimTicketAsync(int ticketId)
        => PostAsync<SupportTicketDto>($"agent/tickets/{ticketId}/claim", null);

    public Task<SupportTicketDto> ResolveTicketAsync(int ticketId)
        => PostAsync<SupportTicketDto>($"agent/tickets/{ticketId}/resolve", null);

    public Task<SupportTicketDto> CloseTicketAsync(int ticketId)
        => PostAsync<SupportTicketDto>($"agent/tickets/{ticketId}/close", null);

    public Task<SupportTicketDto> PromoteTicketAsync(int ticketId, PromoteSupportTicketDto dto)
        => PostAsync<SupportTicketDto>($"agent/tickets/{ticketId}/promote", dto);

    public Task<ImmutableList<SupportAgentGroupDto>> GetAgentGroupsAsync()
        => GetAsync<ImmutableList<SupportAgentGroupDto>>("agent/groups");

    public Task<SupportChannelsDto> GetChannelsAsync()
        => GetAsync<SupportChannelsDto>("admin/channels");

    public Task<SupportChannelsDto> SaveChannelsAsync(SaveSupportChannelsDto dto)
        => PutAsync<SupportChannelsDto>("admin/channels", dto);

    // ----- Broadcast -----

    public Task<BroadcastDto> CreateBroadcastAsync(CreateBroadcastDto dto)
        => PostAsync<BroadcastDto>("agent/broadcasts", dto);

    public Task<ImmutableList<BroadcastDto>> GetMyBroadcastsAsync()
        => GetAsync<ImmutableList<BroadcastDto>>("broadcasts/mine");

    public Task<bool> MarkBroadcastReadAsync(int broadcastId)
        => PostAsync<bool>($"broadcasts/{broadcastId}/read", null);

    // Power users: the tenant's capabilities a user may apply to help with, their own application,
    // and the reviewers' queue of applications.
    public Task<ImmutableList<TenantCapabilityChoiceDto>> GetMyTenantCapabilitiesAsync()
        => GetAsync<ImmutableList<TenantCapabilityChoiceDto>>("power-users/capabilities")!;

    /// <summary>
    /// The result type is declared nullable here, so callers must handle a user with no
    /// application.
    /// </summary>
    public Task<PowerUserApplicationDto?> GetMyPowerUserApplicationAsync()
        => GetAsync<PowerUserApplicationDto>("power-users/mine");

    public Task<PowerUserApplicationDto> SignupPowerUserAsync(PowerUserSignupDto dto)
        => PostAsync<PowerUserApplicationDto>("power-users/signup", dto)!;

    public Task<ImmutableList<PowerUserApplicationDto>> GetPowerUserApplicationsAsync()
        => GetAsync<ImmutableList<PowerUserApplicationDto>>("power-users/applications")!;

    /// <summary>
    /// Approve and reject put tenantUserId in the path and read no response.
    /// </summary>
    public Task ApprovePowerUserAsync(int tenantUserId)
        => PostAsync($"power-users/{tenantUserId}/approve");

    public Task RejectPowerUserAsync(int tenantUserId)
        => PostAsync($"power-users/{tenantUserId}/reject");
}
