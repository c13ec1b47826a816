using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading.Tasks;
using Galtaro.Api.Client.Areas.User;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.ESignature;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Data.Dto.TenantAdmin;
namespace Galtaro.Api.Client.Areas.TenantAdmin;

/// <summary>
/// Tenant-administration calls (tax areas, subscriptions, users, capabilities),
/// relative to the tenant-scoped base address (tenant + Bearer already baked in).
/// </summary>
public class TenantAdminArea : GaltaroTenantAreaBase {
	/// <summary>
	/// All paths resolve under "tenant-admin"; the by-entity routes address another tenant through
	/// its entity id rather than the caller's own tenant.
	/// </summary>
	public TenantAdminArea(IAuthenticatedWebClient client) : base(client, "tenant-admin") { }

	/// Tenant identity + links for the Companies &amp; Users header, by tenant key or entity.
	public Task<TenantInfoDto?> GetTenantInfoAsync(string tenantKey) => GetAsync<TenantInfoDto>($"{tenantKey}/info");
	/// <summary>
	/// Same response shape as the tenant-key lookup, addressed by entity id instead of key.
	/// </summary>
	public Task<TenantInfoDto?> GetTenantInfoByEntityAsync(int entityId) => GetAsync<TenantInfoDto>($"by-entity/{entityId}/info");

	// --- Tenant AI assistant keys (platform admin manages the tenant's spend) ---

	/// <summary>30-day AI spend across every tenant (the platform owner's view), by default;
	/// <paramref name="period"/> (<c>day</c>/<c>week</c>/<c>month</c>/<c>mtd</c>/<c>ytd</c>)
	/// overrides the window for the AI Manager "total AI spend" spot selector.</summary>
	public Task<AiSpendOverviewDto?> GetAiSpendOverviewAsync(string? period = null)
		=> GetAsync<AiSpendOverviewDto>(
			"ai/overview",
			period is null ? null : new { period },
			TimeSpan.FromMinutes(2));       // platform-wide 30-day table: a 2-min client memo

	/// Grant credits to a (tenant) reseller's database key. → new balance.
	public Task<int> GrantAiCreditsAsync(int tenantId, int credits)
		=> PostAsync<int>("ai/grant", new AiGrantCreditsRequestDto { TenantId = tenantId, Credits = credits });

	/// Reset THIS tenant's pooled AI keys (BYOK or reseller). Array cardinality unchanged; spend/audit kept.
	public Task ResetAiKeysAsync() => PostAsync("ai/keys/reset");

	/// All tax areas with their change history.
	public Task<List<TaxRegionChangeDto>?> GetTaxRegionChangesAsync()
		=> GetAsync<List<TaxRegionChangeDto>>("tax-region-changes");

	/// Add (or revise) an upcoming change date for a tax area.
	public Task<TaxRegionChangeDateDto?> AddTaxRegionChangeDateAsync(string region, AddTaxRegionChangeDateRequestDto request)
		=> PostAsync<TaxRegionChangeDateDto>($"tax-region-changes/{region}/dates", request);

	/// Withdraw (cancel) an upcoming change date.
	public Task WithdrawTaxRegionChangeDateAsync(int id) => DeleteAsync($"tax-region-changes/dates/{id}");

	/// Run the tax-area change discovery now; returns the regions that picked up news.
	public Task<List<string>?> CheckTaxRegionChangesAsync()
		=> PostAsync<List<string>>("tax-region-changes/check", null, TimeSpan.FromMinutes(10));

	/// The canned subscription catalog the entities-page panel classifies tenants against.
	public Task<SubscriptionCatalogDto?> GetSubscriptionCatalogAsync()
		=> GetAsync<SubscriptionCatalogDto>("subscription-catalog");

	/// The tenant-admin subscription detail (entity + title) from the tenant DB.
	public Task<TenantSubscriptionDto?> GetSubscriptionByEntityAsync(int entityId)
		=> GetAsync<TenantSubscriptionDto>($"by-entity/{entityId}/subscription");

	/// Save an edited subscription (title lock, expiration, packages, module IDs).
	public Task<TenantSubscriptionDto?> SaveSubscriptionByEntityAsync(int entityId, SaveTenantSubscriptionRequestDto request)
		=> PutAsync<TenantSubscriptionDto>($"by-entity/{entityId}/subscription", request);

	/// Set the tenant's custom key from the given name.
	public Task<TenantInfoDto?> SetCustomTenantKeyByEntityAsync(int entityId, string? customName)
		=> PutAsync<TenantInfoDto>($"by-entity/{entityId}/custom-tenant-key", new SetCustomTenantKeyRequestDto { CustomName = customName });

	/// Read a user's tenant access list, looked up by email.
	public Task<UserTenantAccessResultDto?> GetTenantAccessAsync(string email)
		=> GetAsync<UserTenantAccessResultDto>("tenant-access?email=" + Uri.EscapeDataString(email));

	/// Add this tenant to the user's tenant access list.
	public Task<OnboardUsersResultDto?> AddTenantAccessAsync(int globalUserId, int tenantId)
		=> PostAsync<OnboardUsersResultDto>("tenant-access/add", new TenantAccessRequestDto { GlobalUserId = globalUserId, TenantId = tenantId });

	/// Remove this tenant from the user's tenant access list.
	public Task<OnboardUsersResultDto?> RemoveTenantAccessAsync(int globalUserId, int tenantId)
		=> PostAsync<OnboardUsersResultDto>("tenant-access/remove", new TenantAccessRequestDto { GlobalUserId = globalUserId, TenantId = tenantId });

	/// Take a tenant offline (optionally until client-local midnight) and enqueue the async code transform.
	public Task<TenantLifecycleResultDto?> TakeOfflineByEntityAsync(int entityId, TakeOfflineRequestDto request)
		=> PostAsync<TenantLifecycleResultDto>($"by-entity/{entityId}/take-offline", request);

	/// Bring a tenant back online and enqueue the async code transform back to live namespaces.
	public Task<TenantLifecycleResultDto?> BringOnlineByEntityAsync(int entityId)
		=> PostAsync<TenantLifecycleResultDto>($"by-entity/{entityId}/bring-online");

	/// The target tenant's local-user list (status + role memberships) — a read on the
	/// tenant's own geography per the platform admin tenant-region rule.
	public Task<IReadOnlyList<TenantUserDto>?> GetTenantUsersByEntityAsync(int entityId)
		=> GetAsync<IReadOnlyList<TenantUserDto>>($"by-entity/{entityId}/users");

	/// The global-user candidate pool (every active global user); the tenant-resident roster is read separately via
	/// <see cref="GetTenantUsersByEntityAsync"/> and matched server-side.
	public Task<IReadOnlyList<GlobalUserCandidateDto>?> GetGlobalUserCandidatesByEntityAsync(int entityId)
		=> GetAsync<IReadOnlyList<GlobalUserCandidateDto>>($"by-entity/{entityId}/users/candidates");

	/// Onboard global users into the target tenant.
	/// Each returned onboard link carries a one-time token the client must
	/// deliver to the user — treat as a secret.
	public Task<OnboardUsersResultDto?> OnboardGlobalUsersByEntityAsync(int entityId, OnboardUsersRequestDto request)
		=> PostAsync<OnboardUsersResultDto>($"by-entity/{entityId}/users/onboard", request);

	/// Read the target tenant's role list (id + display name) — strict tenant residency.
	public Task<IReadOnlyList<TenantRoleDto>?> GetTenantRolesByEntityAsync(int entityId)
		=> GetAsync<IReadOnlyList<TenantRoleDto>>($"by-entity/{entityId}/roles");

	/// Read the target tenant's company roster — strict tenant residency.
	public Task<IReadOnlyList<TenantCompanyDto>?> GetTenantCompaniesByEntityAsync(int entityId)
		=> GetAsync<IReadOnlyList<TenantCompanyDto>>($"by-entity/{entityId}/companies");

	/// Link a (newly-onboarded) tenant user to the picked company — strict tenant residency.
	public Task LinkTenantUserToCompanyByEntityAsync(int entityId, int userId, int companyId)
		=> PostAsync($"by-entity/{entityId}/users/{userId}/company/{companyId}");

	/// Set a tenant user's full role set to exactly the given role ids (an empty list clears
	/// them) — tenant residency.
	public Task<SetTenantUserRolesResultDto?> SetTenantUserRolesByEntityAsync(int entityId, int userId, SetTenantUserRolesRequestDto request)
		=> PutAsync<SetTenantUserRolesResultDto>($"by-entity/{entityId}/users/{userId}/roles", request);

	/// The target tenant's User Registry roster — the same UserSummaryDto the own
	/// Users list uses. Strict tenant residency.
	public Task<ImmutableList<UserSummaryDto>?> ListUsersByEntityAsync(int entityId)
		=> GetAsync<ImmutableList<UserSummaryDto>>($"by-entity/{entityId}/users-full");

	/// The target tenant's ONE user (UserDto: tenant-local profile/status/roles/
	/// monitored channels/entity + global login email) — strict tenant residency.
	public Task<UserDto?> GetUserByEntityAsync(int entityId, int userId)
		=> GetAsync<UserDto>($"by-entity/{entityId}/users/{userId}");

	/// The target tenant's ONE user, fully detailed (roles, profile, phones) — strict
	/// tenant residency.
	public Task<UserDetailDto?> GetUserDetailByEntityAsync(int entityId, int userId)
		=> GetAsync<UserDetailDto>($"by-entity/{entityId}/users/{userId}/detail");

	/// Create a fresh tenant-local user (no existing global identity) — the API resolves/
	/// creates the global identity alongside, so the client only sends profile + optional
	/// credential details and reads one status back.
	public Task<OnboardUsersResultDto?> CreateGlobalUserByEntityAsync(int entityId, CreateGlobalUserRequestDto request)
		=> PostAsync<OnboardUsersResultDto>($"by-entity/{entityId}/users/create", request);

	/// Update a tenant-area user's profile/activation/roles on the target tenant's own
	/// datacenter (strict tenant residency) — unlike the own-tenant
	/// <see cref="UserArea.UpdateAsync"/>, which goes through the
	/// client's own routing.
	public Task<UserDto?> UpdateUserByEntityAsync(int entityId, UserDto dto)
		=> PutAsync<UserDto>($"by-entity/{entityId}/users/{dto.Id}", dto);

	/// Assign a user to an entity on the target tenant's own datacenter
	/// (strict tenant residency — mirror of the own-tenant
	/// <see cref="UserArea.AssignToEntityAsync"/>).
	public Task AssignUserToEntityByEntityAsync(int entityId, int userId, int userEntityId)
		=> PostAsync($"by-entity/{entityId}/users/{userId}/entity/{userEntityId}");

	/// Activates the user on the target tenant's own datacenter (strict
	/// tenant residency).
	public Task ActivateUserByEntityAsync(int entityId, int userId)
		=> PostAsync($"by-entity/{entityId}/users/{userId}/activate");

	/// Deactivates the user on the target tenant's own datacenter (strict tenant residency).
	public Task DeactivateUserByEntityAsync(int entityId, int userId)
		=> PostAsync($"by-entity/{entityId}/users/{userId}/deactivate");

	/// Permanently deletes the user on the target tenant's own
	/// datacenter (strict tenant residency).
	public Task DeleteUserByEntityAsync(int entityId, int userId)
		=> DeleteAsync<object>($"by-entity/{entityId}/users/{userId}", null);

	/// Sets the user's password on the target tenant's own datacenter (strict
	/// tenant residency).
	public Task SetUserPasswordByEntityAsync(int entityId, int userId, string password)
		=> PostAsync($"by-entity/{entityId}/users/{userId}/password", new { password });

	/// Sends the user a single-use set-password link (24h) on the target tenant's own
	/// datacenter (strict tenant residency).
	public Task<SendPasswordLinkResultDto?> SendUserPasswordLinkByEntityAsync(int entityId, int userId)
		=> PostAsync<SendPasswordLinkResultDto>($"by-entity/{entityId}/users/{userId}/password-link");

	/// The target tenant's permission catalog.
	public Task<ImmutableList<PermissionDto>?> ListPermissionsByEntityAsync(int entityId)
		=> GetAsync<ImmutableList<PermissionDto>>($"by-entity/{entityId}/permissions");

	/// The target tenant's role summaries in one call, the edit panel's "+ add" list.
	public Task<ImmutableList<RoleSummaryDto>?> ListRoleSummariesByEntityAsync(int entityId)
		=> GetAsync<ImmutableList<RoleSummaryDto>>($"by-entity/{entityId}/role-summaries");

	/// One role with its full permission set + assigned users — single-role detail view.
	public Task<RoleDto?> GetRoleDetailByEntityAsync(int entityId, int roleId)
		=> GetAsync<RoleDto>($"by-entity/{entityId}/roles/{roleId}");

	/// Backs the tenant up to blob storage (strict tenant residency). Returns the new blob names.
	public Task<BackupToBlobResultDto?> BackupToBlobByEntityAsync(int entityId)
		=> PostAsync<BackupToBlobResultDto>($"by-entity/{entityId}/backup-to-blob");

	/// Impersonates a tenant user (support/troubleshooting) — returns a token scoped to
	/// that user, issued by the user's own datacenter (strict tenant residency).
	public Task<AuthResultDto?> ImpersonateUserByEntityAsync(int entityId, int userId)
		=> PostAsync<AuthResultDto>($"by-entity/{entityId}/users/{userId}/impersonate");

	/// The sandbox's status + expiry on the tenant's geography.
	public Task<SandboxStatusDto?> GetSandboxStatusByEntityAsync(int entityId)
		=> GetAsync<SandboxStatusDto>($"by-entity/{entityId}/sandbox/status");

	/// Provisions the sandbox on the tenant's geography —
	/// fire-and-forget job (202) + poll <see cref="GetSandboxStatusByEntityAsync"/>.
	/// <paramref name="ttlHours"/>: the requested lifetime in hours.
	public Task<SandboxJobAcceptedDto?> ProvisionSandboxByEntityAsync(int entityId, int ttlHours)
		=> PostAsync<SandboxJobAcceptedDto>($"by-entity/{entityId}/sandbox/provision", new SandboxTtlRequestDto { TtlHours = ttlHours });

	/// Extend the expiry by the given hours (synchronous).
	public Task<SandboxStatusDto?> ExtendSandboxByEntityAsync(int entityId, int ttlHours)
		=> PostAsync<SandboxStatusDto>($"by-entity/{entityId}/sandbox/extend", new SandboxTtlRequestDto { TtlHours = ttlHours });

	/// Delete the sandbox database — fire-and-forget (202); poll the status.
	public Task<SandboxJobAcceptedDto?> DeleteSandboxByEntityAsync(int entityId)
		=> PostAsync<SandboxJobAcceptedDto>($"by-entity/{entityId}/sandbox/delete");

	/// One editor's status + current payload for the Companies &amp; Users capability card.
	public Task<CapabilityEditorDescriptorDto?> GetCapabilityEditorByEntityAsync(int entityId, CapabilityEnum capability)
		=> GetAsync<CapabilityEditorDescriptorDto>($"by-entity/{entityId}/capabilities/{capability}/editor");

	/// Configure a capability (JSON payload from the editor fields).
	public Task SetCapabilityByEntityAsync(int entityId, CapabilityEnum capability, string? payload)
		=> PutAsync<object>($"by-entity/{entityId}/capabilities/{capability}", new SetCapabilityRequestDto { Payload = payload });

	/// Remove a capability (editor "Remove" button / service remove-mode rows).
	public Task RemoveCapabilityByEntityAsync(int entityId, CapabilityEnum capability)
		=> DeleteAsync<object>($"by-entity/{entityId}/capabilities/{capability}", null);

	/// The platform ESignature catalog.
	public Task<List<ESignCatalogAdminDto>?> ListESignCatalogAsync()
		=> GetAsync<List<ESignCatalogAdminDto>>("esign-catalog");

	/// <summary>
	/// Creates a catalog entry and echoes the stored entry back, carrying whatever the server
	/// assigned.
	/// </summary>
	public Task<ESignCatalogAdminDto?> CreateESignCatalogAsync(ESignCatalogEntryRequestDto request)
		=> PostAsync<ESignCatalogAdminDto>("esign-catalog", request);

	/// <summary>
	/// Same request shape as create; the id in the path picks the entry to overwrite.
	/// </summary>
	public Task<ESignCatalogAdminDto?> UpdateESignCatalogAsync(int id, ESignCatalogEntryRequestDto request)
		=> PutAsync<ESignCatalogAdminDto>($"esign-catalog/{id}", request);

	// --- Onboarding mail ---

	public Task<TenantEmailOnboardingDto?> GetEmailOnboardingByEntityAsync(int entityId)
		=> GetAsync<TenantEmailOnboardingDto>($"by-entity/{entityId}/email");

	/// <summary>
	/// The addresses are copied into a new list, so the sequence is enumerated once when the
	/// request is built.
	/// </summary>
	public Task<TenantEmailOnboardingDto?> ImportEmailAccountsByEntityAsync(int entityId, IEnumerable<string> addresses)
		=> PostAsync<TenantEmailOnboardingDto>($"by-entity/{entityId}/email/import",
			new TenantEmailImportRequestDto { Addresses = new List<string>(addresses) });

	/// <summary>
	/// Each email-channel action returns the whole onboarding state, so callers can redraw from the
	/// reply instead of reading it again.
	/// </summary>
	public Task<TenantEmailOnboardingDto?> TestEmailChannelByEntityAsync(int entityId, int channelId)
		=> PostAsync<TenantEmailOnboardingDto>($"by-entity/{entityId}/email/channels/{channelId}/test");

	/// <summary>
	/// No body is sent; the channel id in the path alone picks the channel for customer mail.
	/// </summary>
	public Task<TenantEmailOnboardingDto?> UseEmailChannelForCustomerMailByEntityAsync(int entityId, int channelId)
		=> PostAsync<TenantEmailOnboardingDto>($"by-entity/{entityId}/email/channels/{channelId}/customer-mail");

	/// <summary>
	/// The flag is written as lowercase "true"/"false" in the query string instead of using
	/// bool.ToString, which would give "True"/"False".
	/// </summary>
	public Task<TenantEmailOnboardingDto?> SetEmailChannelSendOnlyByEntityAsync(int entityId, int channelId, bool on)
		=> PostAsync<TenantEmailOnboardingDto>(
			$"by-entity/{entityId}/email/channels/{channelId}/send-only?on={(on ? "true" : "false")}");
}
