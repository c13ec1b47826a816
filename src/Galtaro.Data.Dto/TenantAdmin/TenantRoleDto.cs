namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// A role of a tenant as administered.
/// </summary>
public class TenantRoleDto
{
}
