/*
 * Typed client for roles: listing summaries, and reading, creating, updating and deleting a role,
 * and posting its permission ids. Each method is one inherited helper call whose path is the role
 * id or empty, and the nested request classes are the POST bodies.
 */
using System.Collections.Immutable;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Areas.Role;

public class RoleArea : GaltaroTenantAreaBase
{
    public RoleArea(IAuthenticatedWebClient client) : base(client, "roles") { }

    public Task<ImmutableList<RoleSummaryDto>> ListAsync() => GetAsync<ImmutableList<RoleSummaryDto>>("");

    public Task<RoleDto> GetAsync(int roleId) => GetAsync<RoleDto>($"{roleId}");

    public Task<RoleDto> CreateAsync(string name, string? description) =>
        PostAsync<RoleDto>("", new CreateRoleRequest { Name = name, Description = description });

    public Task<RoleDto> UpdateAsync(RoleDto dto) => PutAsync<RoleDto>($"{dto.Id}", dto);

    public Task DeleteAsync(int roleId) => DeleteAsync($"{roleId}", null);

    /// <summary>
    /// permissionIds is enumerated once, into a list, when the body is built.
    /// </summary>
    public Task SetPermissionsAsync(int roleId, IEnumerable<int> permissionIds) =>
        PostAsync($"{roleId}/permissions", new SetPermissionsRequest { PermissionIds = permissionIds.ToList() });

    public class CreateRoleRequest
    {
        public string Name { get; set; } = string.Empty;
        public string? Description { get; set; }
    }

    public class SetPermissionsRequest
    {
        public List<int> PermissionIds { get; set; } = new();
    }
}
