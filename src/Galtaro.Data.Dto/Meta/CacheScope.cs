namespace Galtaro.Data.Dto.Meta;

/// <summary>
/// Who a cached resource is shared by.
/// </summary>
public enum CacheScope
{
    App,
    Tenant,
    TenantUser,
}
