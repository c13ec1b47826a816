// The contract the Users screen (UsersControl, NewUserDialog) works against:
// UsersModel serves the tenant's own Users blade, TenantAdmin.Presentation's TenantAdminUsersModel the tenant-admin one.
// Its members are the ones both models have and the screen calls; InviteUser and GetCompanies (NewUserDialog)
// refuse on a model that has no route for them.
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

public interface IUsersModel
{
    IState<int> ReloadToken { get; }
    IState<bool> IsBusy { get; }

    bool CanImpersonate { get; }
    bool CanManageTenantAccess { get; }
    bool CanSendPasswordLink { get; }

    IListState<UserSummaryDto> Users { get; }
    IListFeed<RoleSummaryDto> AllRoles { get; }
    IListFeed<PermissionDto> AllPermissions { get; }
    IListFeed<ChannelDto> MonitorableChannels { get; }

    Task<SendPasswordLinkResultDto> SendPasswordLink(int userId);
    Task<UserTenantAccessResultDto> GetTenantAccess(string email);
    Task<OnboardUsersResultDto> AddTenantAccess(int globalUserId, int tenantId);
    Task<OnboardUsersResultDto> RemoveTenantAccess(int globalUserId, int tenantId);

    ValueTask Refresh(CancellationToken ct);
    Task<UserDetailDto> GetDetail(int userId);
    Task<RoleDto> GetRoleDetail(int roleId);
    ValueTask SaveRoles(int userId, IEnumerable<int> roleIds, CancellationToken ct);
    ValueTask SaveMonitoredChannels(int userId, IEnumerable<int> channelIds, CancellationToken ct);
    ValueTask SetActive(int userId, bool isActive, CancellationToken ct);
    ValueTask AssignToEntity(int userId, int entityId, CancellationToken ct);
    ValueTask UpdateUser(UserDto dto, CancellationToken ct);
    ValueTask Delete(int userId, CancellationToken ct);

    Task<InviteUserResultDto> InviteUser(InviteUserRequestDto request)
        => throw new NotSupportedException("Inviting a user is not available on this users list.");

    Task<IReadOnlyList<TenantCompanyDto>> GetCompanies()
        => throw new NotSupportedException("The company list is not available on this users list.");
}
