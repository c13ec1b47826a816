namespace Galtaro.Data.Dto.Security;

/// <summary>
/// A role and the permissions it grants.
/// </summary>
public class RoleDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public bool IsSystem { get; set; }
    public List<int> PermissionIds { get; set; } = new();
}
