/*
 * Presents a tenant's users to the UI through Uno reactive states and passes user changes to the
 * tenant API client. A ReloadToken state drives the Users list, and each change to the token
 * fetches the list again. Refresh and the role, channel, activation, entity, update and delete
 * methods each set IsBusy, call the client, bump the token and await the reloaded list, then clear
 * IsBusy in a finally block. Because of this, callers see the new data when the call returns. The
 * tenant-access methods throw, matching the false capability flags, and avatar upload builds its
 * own multipart request.
 */
using System.Collections.Immutable;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;
using RestSharp;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

public partial record UsersModel(IGaltaroClient client) : IUsersModel
{
	private readonly IGaltaroClient _client = client;

	/// <summary>
	/// The starting value is 0, and the fetch never reads the value itself. Only changes matter:
	/// going from 0 to 1 makes UsersFeed call ListAsync again.
	/// </summary>
	public IState<int> ReloadToken => State<int>.Value(this, () => 0);
	/// <summary>
	/// Every operation sets this flag to true at its start and resets it to false in a finally
	/// block, so the flag clears even when a client call throws.
	/// </summary>
	public IState<bool> IsBusy => State<bool>.Value(this, () => false);

	public bool CanImpersonate => false; // not gated on the tenant-internal Users blade
	public bool CanManageTenantAccess => false; // cross-tenant surface, not available on this blade

	public bool CanSendPasswordLink => true;

	public async Task<SendPasswordLinkResultDto> SendPasswordLink(int userId)
	{
		// Unlike the save methods, this does not bump ReloadToken, so the Users list is not
		// fetched again afterwards.
		await IsBusy.SetAsync(true);
		try
		{
			return await _client.GaltaroTenant.User.SendPasswordLinkAsync(userId);
		}
		finally
		{
			await IsBusy.SetAsync(false);
		}
	}

	/// <summary>
	/// The method is not async, so the exception is thrown at the call itself rather than when the
	/// returned task is awaited.
	/// </summary>
	public Task<UserTenantAccessResultDto> GetTenantAccess(string email)
		=> throw new NotSupportedException("Tenant access is a cross-tenant super-user surface; it is not available on the tenant-internal Users blade.");

	public Task<OnboardUsersResultDto> AddTenantAccess(int globalUserId, int tenantId)
		=> throw new NotSupportedException("Tenant access is a cross-tenant super-user surface; it is not available on the tenant-internal Users blade.");

	public Task<OnboardUsersResultDto> RemoveTenantAccess(int globalUserId, int tenantId)
		=> throw new NotSupportedException("Tenant access is a cross-tenant super-user surface; it is not available on the tenant-internal Users blade.");

	/// <summary>
	/// The token value is discarded. Each new value of ReloadToken triggers one ListAsync call.
	/// </summary>
	private IListFeed<UserSummaryDto> UsersFeed => ReloadToken
		.SelectAsync(async (_, ct) => await _client.GaltaroTenant.User.ListAsync())
		.AsListFeed();

	public IListState<UserSummaryDto> Users => ListState<UserSummaryDto>.FromFeed(this, UsersFeed);

	// Reference data feeds — let consumers bind the lookup lists directly.
	public IListFeed<RoleSummaryDto> AllRoles => ListFeed.Async(async ct => await _client.GaltaroTenant.Role.ListAsync());
	/// <summary>
	/// Like AllRoles, these lookup feeds are not tied to ReloadToken, so the save methods do not
	/// fetch them again.
	/// </summary>
	public IListFeed<PermissionDto> AllPermissions => ListFeed.Async(async ct => await _client.GaltaroTenant.Permission.ListAsync());
	public IListFeed<ChannelDto> MonitorableChannels => ListFeed.Async(async ct => await _client.GaltaroTenant.Messaging.GetAllChannelsAsync());

	public async ValueTask Refresh(CancellationToken ct)
	{
		// Always execute (not gated on "currently empty") so post-mutation
		// callers reliably see new state.
		await IsBusy.SetAsync(true, ct);
		try
		{
			await BumpAndMaterializeAsync(ct);
		}
		finally
		{
			await IsBusy.SetAsync(false, ct);
		}
	}

	public Task<UserDetailDto> GetDetail(int userId)
		=> _client.GaltaroTenant.User.GetDetailAsync(userId);

	public Task<RoleDto> GetRoleDetail(int roleId)
		=> _client.GaltaroTenant.Role.GetAsync(roleId);

	public async ValueTask SaveRoles(int userId, IEnumerable<int> roleIds, CancellationToken ct)
	{
		await IsBusy.SetAsync(true, ct);
		try
		{
			// If SetRolesAsync throws, the reload step is skipped and Users keeps its previous
			// data, but IsBusy is still cleared.
			await _client.GaltaroTenant.User.SetRolesAsync(userId, roleIds);
			await BumpAndMaterializeAsync(ct);
		}
		finally
		{
			await IsBusy.SetAsync(false, ct);
		}
	}

	public async ValueTask SaveMonitoredChannels(int userId, IEnumerable<int> channelIds, CancellationToken ct)
	{
		await IsBusy.SetAsync(true, ct);
		try
		{
			await _client.GaltaroTenant.User.SetMonitoredChannelsAsync(userId, channelIds);
			await BumpAndMaterializeAsync(ct);
		}
		finally
		{
			await IsBusy.SetAsync(false, ct);
		}
	}

	public async ValueTask SetActive(int userId, bool isActive, CancellationToken ct)
	{
		await IsBusy.SetAsync(true, ct);
		try
		{
			// True calls ActivateAsync and false calls DeactivateAsync. Both paths then share the
			// same reload.
			if (isActive)
				await _client.GaltaroTenant.User.ActivateAsync(userId);
			else
				await _client.GaltaroTenant.User.DeactivateAsync(userId);
			await BumpAndMaterializeAsync(ct);
		}
		finally
		{
			await IsBusy.SetAsync(false, ct);
		}
	}

	public async ValueTask AssignToEntity(int userId, int entityId, CancellationToken ct)
	{
		await IsBusy.SetAsync(true, ct);
		try
		{
			await _client.GaltaroTenant.User.AssignToEntityAsync(userId, entityId);
			await BumpAndMaterializeAsync(ct);
		}
		finally
		{
			await IsBusy.SetAsync(false, ct);
		}
	}

	public async ValueTask UpdateUser(UserDto dto, CancellationToken ct)
	{
		await IsBusy.SetAsync(true, ct);
		try
		{
			await _client.GaltaroTenant.User.UpdateAsync(dto);
			await BumpAndMaterializeAsync(ct);
		}
		finally
		{
			await IsBusy.SetAsync(false, ct);
		}
	}

	public async ValueTask Delete(int userId, CancellationToken ct)
	{
		await IsBusy.SetAsync(true, ct);
		try
		{
			await _client.GaltaroTenant.User.DeleteAsync(userId);
			await BumpAndMaterializeAsync(ct);
		}
		finally
		{
			await IsBusy.SetAsync(false, ct);
		}
	}

	// Bump ReloadToken, then await the Users feed so the reloaded data is
	// materialized before the caller continues.
	private async ValueTask BumpAndMaterializeAsync(CancellationToken ct)
	{
		// The bump must come before the await. Awaiting Users first would give back the list from
		// before the change.
		await ReloadToken.UpdateAsync(v => v + 1, ct);
		await Users;
	}

	/// <summary>
	/// Uploads the user's avatar photo as a multipart request, with an optional crop
	/// rectangle and an optional original image.
	/// </summary>
	public async Task UploadAvatarAsync(
		int userId,
		byte[] bytes,
		string fileName,
		string contentType,
		(int X, int Y, int Size)? cropRect = null,
		byte[]? originalBytes = null)
	{
		// The method takes no cancellation token, so the busy flag is set and cleared without one.
		await IsBusy.SetAsync(true, ct: default);
		try
		{
			var request = new RestSharp.RestRequest($"users/{userId}/avatar", RestSharp.Method.Post)
				.AddFile("file", bytes, fileName, contentType);
			// Crop fields are sent only when cropRect has a value. For example, (10, 20, 200) adds
			// cropX=10, cropY=20 and cropSize=200 next to the file.
			if (cropRect is { } c)
			{
				request.AddParameter("cropX", c.X);
				request.AddParameter("cropY", c.Y);
				request.AddParameter("cropSize", c.Size);
			}
			// A null or zero-length array skips this part. Any other array is sent as original.png
			// with an image/png type, whatever its real content.
			if (originalBytes is { Length: > 0 })
			{
				request.AddFile("original", originalBytes, "original.png", "image/png");
			}
			// The response body is not read. Only the success status is checked.
			var response = await _client.ExecuteWithAuthAsync<object>(request);
			// A null response or a failed status becomes an InvalidOperationException that carries
			// the status code and body.
			if (response is null || !response.IsSuccessful)
				throw new InvalidOperationException($"Avatar upload failed: {response?.StatusCode} {response?.Content}");
		}
		finally
		{
			await IsBusy.SetAsync(false, ct: default);
		}
	}
}
