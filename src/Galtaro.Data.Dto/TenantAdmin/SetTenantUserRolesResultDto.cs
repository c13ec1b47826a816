/*
 * Outcome of setting a tenant user's roles: a success flag, the names of roles added and removed,
 * and an optional warning.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class SetTenantUserRolesResultDto
    {
        public bool Success { get; set; }
        public List<string> RolesAdded { get; set; } = new();
        public List<string> RolesRemoved { get; set; } = new();
        public string? Warning { get; set; }
    }
}
