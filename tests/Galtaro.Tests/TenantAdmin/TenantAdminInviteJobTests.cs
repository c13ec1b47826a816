/*
 * Creates a user through TenantAdminUsersModel.InviteUser against the shared harness, capturing
 * the create and role request bodies to check what was sent. The create reply names tenant user 9,
 * and that is the id the role update is expected to target.
 */
using System.Text.Json.Nodes;
using Galtaro.Data.Dto.Security;
using Microsoft.Extensions.Logging.Abstractions;
using TenantAdmin.Presentation.Users;

namespace Galtaro.Tests.TenantAdmin;

// Tenant Admin > Users > New user (NewUserDialog through the tenant-admin users model): the user is made on the
// entity's tenant and given the ticked roles.
public class TenantAdminInviteJobTests
{
    [Fact]
    public async Task A_new_user_is_created_on_the_entitys_tenant_with_the_ticked_roles()
    {
        JsonNode? created = null, roles = null;
        using var h = await new TenantAdminJobTests.Harness((method, path, body) => (method, path) switch
        {
            ("POST", "/tenant-admin/by-entity/4/users/create") => (200, Keep(body, n => created = n,
                """{"items":[{"globalUserId":120,"success":true,"tenantUserCreated":true,"tenantUserId":9}]}""")),
            ("PUT", "/tenant-admin/by-entity/4/users/9/roles") => (200, Keep(body, n => roles = n, """{"success":true}""")),
            ("GET", "/tenant-admin/by-entity/4/users-full") => (200, "[]"),
            _ => null,
        }).StartAsync();
        // users-full answers an empty list, so any reload the model makes after inviting finds
        // nothing to fail on.
        var users = new TenantAdminUsersModel(h.Client, h.Entity, NullLogger<TenantAdminUsersModel>.Instance);

        var result = await users.InviteUser(new InviteUserRequestDto { FirstName = "Nora", LastName = "Quill", Email = "nora@harborview.example", RoleIds = [3] });

        Assert.True(result.Success);
        Assert.Equal("nora@harborview.example", created!["email"]!.GetValue<string>());
        Assert.Equal(3, roles!["roleIds"]![0]!.GetValue<int>());
    }

    /// <summary>
    /// Stores the parsed request body through the callback and returns the canned reply, so one
    /// switch arm can both record and answer.
    /// </summary>
    private static string Keep(string body, Action<JsonNode?> keep, string reply)
    {
        keep(JsonNode.Parse(body));
        return reply;
    }
}
