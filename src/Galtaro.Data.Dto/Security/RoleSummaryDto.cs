namespace Galtaro.Data.Dto.Security;

/// <summary>
/// A role as listed.
/// </summary>
public class RoleSummaryDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public bool IsSystem { get; set; }
}
