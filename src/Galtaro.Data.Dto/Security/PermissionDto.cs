namespace Galtaro.Data.Dto.Security;

/// <summary>
/// One permission a role can grant.
/// </summary>
public class PermissionDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
