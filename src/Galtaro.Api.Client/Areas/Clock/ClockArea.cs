/*
 * Drives a time clock through the shared client: it reads the current status, clocks in or out
 * with POSTs that carry no body, and lists recent entries. Clocking in returns the new entry,
 * while clocking out returns the status.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Clock;

namespace Galtaro.Api.Client.Areas.Clock
{
    public class ClockArea : GaltaroTenantAreaBase
    {
        public ClockArea(IAuthenticatedWebClient client)
            : base(client, "clock")
        {
        }

        public Task<ClockStatusDto?> GetStatusAsync()
            => GetAsync<ClockStatusDto?>("status");

        public Task<TimeClockEntryDto?> ClockInAsync()
            => PostAsync<TimeClockEntryDto?>("in", null);

        public Task<ClockStatusDto?> ClockOutAsync()
            => PostAsync<ClockStatusDto?>("out", null);

        /// <summary>
        /// The anonymous object { take } goes to GetAsync with the count, which is 20 when the
        /// caller gives none.
        /// </summary>
        public Task<List<TimeClockEntryDto>?> GetRecentAsync(int take = 20)
            => GetAsync<List<TimeClockEntryDto>?>("recent", new { take });
    }
}
