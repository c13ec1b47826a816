namespace Galtaro.Data.Helpers.Tenants;

/// <summary>
/// The scheme a tenant routing key was made by: a custom name (TenantKeyRules), the environment name, the tenant id or a generated GUID (TenantKeyGenerator).
/// </summary>
public enum TenantKeyTypeEnum
{
    Custom,
    EnvironmentName,
    Id,
    Guid,
}
