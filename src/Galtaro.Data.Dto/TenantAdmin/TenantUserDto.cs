namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// A user of a tenant as administered.
/// </summary>
public class TenantUserDto
{
}
