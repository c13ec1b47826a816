/*
 * Request body listing the global user ids to onboard into a tenant.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class OnboardUsersRequestDto
    {
        public List<int> GlobalUserIds { get; set; } = new();
    }
}
