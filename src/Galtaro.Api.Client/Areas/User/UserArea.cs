using System.Collections.Immutable;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Api.Client.Areas.User;

/// <summary>
/// User-admin calls, relative to the tenant-scoped base address (tenant + Bearer
/// already baked in). <see cref="ListAsync"/> is the roster every list page reads
/// (a role's users-in-role derive client-side); <see cref="GetAsync"/> and
/// <see cref="UpdateAsync"/> back the single-user edit page.
/// </summary>
public class UserArea : Galtaro.Api.Client.Infrastructure.GaltaroTenantAreaBase {
	/// <summary>
	/// Paths resolve under "users"; numeric ids are interpolated straight into the path, so every
	/// route here is keyed by the tenant-local user id.
	/// </summary>
	public UserArea(IAuthenticatedWebClient client) : base(client, "users") { }

	/// <summary>
	/// An empty relative path reads the "users" root as the full roster; null comes back when the
	/// response body is empty.
	/// </summary>
	public Task<ImmutableList<UserSummaryDto>?> ListAsync() => GetAsync<ImmutableList<UserSummaryDto>>("");
	/// <summary>
	/// The id is formatted with the current culture's integer formatting, which for plain ints
	/// gives digits only.
	/// </summary>
	public Task<UserDto?> GetAsync(int userId) => GetAsync<UserDto>($"{userId}");

	/// <summary>Fully-detailed user — roles, profile, phones — for the edit page's anchored
	/// details card.</summary>
	public Task<UserDetailDto?> GetDetailAsync(int userId) => GetAsync<UserDetailDto>($"{userId}/detail");

	/// <summary>Fully-detailed signed-in user (resolved server-side from the bearer token) —
	/// the profile popup, login-attempts page and audit-event view.</summary>
	public Task<UserDetailDto?> GetMeDetailAsync() => GetAsync<UserDetailDto>("me");

	/// Invite a new user (email + first/last name) — no password is set yet;
	/// the response carries the one-time welcome/set-password token + datacenter link.
	public Task<InviteUserResultDto?> InviteAsync(InviteUserRequestDto request)
		=> PostAsync<InviteUserResultDto>("invitations", request);

	/// Invitation history for the caller's tenant, newest first.
	public Task<System.Collections.Generic.List<UserInvitationDto>?> ListInvitationsAsync()
		=> GetAsync<System.Collections.Generic.List<UserInvitationDto>>("invitations");

	/// Re-send a pending invitation — same record, new 7-day token, invitation email re-sent.
	public Task<InviteUserResultDto?> ResendInvitationAsync(int invitationId)
		=> PostAsync<InviteUserResultDto>($"invitations/{invitationId}/resend");

	/// Cancel a pending invitation.
	public Task CancelInvitationAsync(int invitationId) => DeleteAsync($"invitations/{invitationId}");

	/// Companies registry for the new-invitation company picker + Last-Known-Company display.
	public Task<System.Collections.Generic.List<TenantCompanyDto>?> GetCompaniesAsync()
		=> GetAsync<System.Collections.Generic.List<TenantCompanyDto>>("companies");

	/// <summary>
	/// The route id comes from the DTO itself, so the path and body always name the same user; a
	/// default Id of zero targets "users/0".
	/// </summary>
	public Task<UserDto?> UpdateAsync(UserDto dto) => PutAsync<UserDto>($"{dto.Id}", dto);

	/// <summary>Permanent delete from the global UserRegistry — no soft delete.</summary>
	public Task DeleteAsync(int userId) => DeleteAsync($"{userId}");

	/// <summary>
	/// Activate and deactivate send no body; the path alone carries the intent.
	/// </summary>
	public Task ActivateAsync(int userId) => PostAsync($"{userId}/activate");
	public Task DeactivateAsync(int userId) => PostAsync($"{userId}/deactivate");

	/// <summary>
	/// Nested request type keeps the JSON body as an object with a single Password property rather
	/// than a bare string.
	/// </summary>
	public class SetPasswordRequest { public string Password { get; set; } = string.Empty; }
	public Task SetPasswordAsync(int userId, string password) => PostAsync($"{userId}/password",
		new SetPasswordRequest { Password = password });

	/// <summary>
	/// The list replaces the user's roles as a whole; an empty sequence sends an empty array.
	/// </summary>
	public class SetRolesRequest { public System.Collections.Generic.List<int> RoleIds { get; set; } = new(); }
	/// <summary>
	/// The collection expression copies the input once, so a lazily evaluated sequence is
	/// enumerated exactly one time here.
	/// </summary>
	public Task SetRolesAsync(int userId, System.Collections.Generic.IEnumerable<int> roleIds)
		=> PostAsync($"{userId}/roles", new SetRolesRequest { RoleIds = [.. roleIds] });

	/// <summary>
	/// Same whole-set replacement shape as the roles request, keyed by channel ids.
	/// </summary>
	public class SetMonitoredChannelsRequest { public System.Collections.Generic.List<int> ChannelIds { get; set; } = new(); }
	public Task SetMonitoredChannelsAsync(int userId, System.Collections.Generic.IEnumerable<int> channelIds)
		=> PostAsync($"{userId}/monitored-channels", new SetMonitoredChannelsRequest { ChannelIds = [.. channelIds] });

	/// <summary>
	/// Both ids go into the path; no body is sent.
	/// </summary>
	public Task AssignToEntityAsync(int userId, int entityId) => PostAsync($"{userId}/entity/{entityId}");

	/// Sends the user a single-use set-password link (24h) — no body is sent;
	/// the API echoes the links back when the email is queued.
	public Task<SendPasswordLinkResultDto?> SendPasswordLinkAsync(int userId) =>
		PostAsync<SendPasswordLinkResultDto>($"{userId}/password-link");
}
