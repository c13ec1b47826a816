namespace Galtaro.Data.Dto.Security;

/// <summary>
/// An invitation of a new user, with the roles to grant.
/// </summary>
public class InviteUserRequestDto
{
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public int? EntityId { get; set; }
    public int? CompanyId { get; set; }
    public List<int> RoleIds { get; set; } = new();
}
