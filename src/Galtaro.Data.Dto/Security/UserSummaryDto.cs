/*
 * A user row for listing: email, entity name and file-as name, active and verified flags, last
 * login, role names and a no-sign-in flag.
 */
namespace Galtaro.Data.Dto.Security;

public class UserSummaryDto
{
    public int Id { get; set; }
    public string Email { get; set; } = string.Empty;
    public string EntityName { get; set; } = string.Empty;
    public string EntityFileAs { get; set; } = string.Empty;
    public bool IsActive { get; set; }
    public bool IsEmailVerified { get; set; }
    public DateTime? LastLogin { get; set; }
    public List<string> RoleNames { get; set; } = new List<string>();
    public bool NoSignIn { get; set; }
}
