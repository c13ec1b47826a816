/*
 * Describes a global user offered as a candidate for a tenant. It carries the user's identity,
 * global group names and the IsInUno flag, plus the tenant user's id and file-as name, which stay
 * null when not set.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class GlobalUserCandidateDto
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public List<string> GlobalGroupNames { get; set; } = new();
        public bool IsInUno { get; set; }
        public int? TenantUserId { get; set; }
        public string? TenantFileAs { get; set; }
    }
}
