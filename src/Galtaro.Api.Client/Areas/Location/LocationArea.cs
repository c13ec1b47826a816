using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Data.Dto.Location;

namespace Galtaro.Api.Client.Areas.Location;

/// <summary>
/// The <c>/api/v1/t/location</c> area — background GPS reporting (the
/// consent/kill switch in <c>info.adminstration.location</c>) and reading
/// who-is-where for the shared team map.
/// </summary>
public class LocationArea : Galtaro.Api.Client.Infrastructure.GaltaroTenantAreaBase
{
	/// <summary>
	/// The second argument is the area segment appended after /api/v1/t/, so every relative path
	/// below resolves under /api/v1/t/location/.
	/// </summary>
	public LocationArea(Galtaro.Api.Client.Infrastructure.IAuthenticatedWebClient client)
		: base(client, "location")
	{
	}

	/// <summary>GET /api/v1/t/location/config</summary>
	public Task<LocationConfigDto?> GetConfigAsync()
		=> this.GetAsync<LocationConfigDto>("config");

	/// <summary>POST /api/v1/t/location/session/start</summary>
	public Task StartSessionAsync(System.Guid sessionKey, int? autoStopMinutes)
		=> this.PostAsync("session/start", new LocationSessionStartDto { SessionKey = sessionKey, AutoStopMinutes = autoStopMinutes });

	/// <summary>POST /api/v1/t/location/session/stop</summary>
	public Task StopSessionAsync(System.Guid sessionKey)
		=> this.PostAsync("session/stop", new LocationSessionStopDto { SessionKey = sessionKey });

	/// <summary>POST /api/v1/t/location/ping</summary>
	public Task PingAsync(LocationPingDto ping)
		=> this.PostAsync("ping", ping);

	/// <summary>POST /api/v1/t/location/ping/batch</summary>
	public Task PingBatchAsync(IReadOnlyList<LocationPingDto> pings)
		=> this.PostAsync("ping/batch", pings);

	/// <summary>GET /api/v1/t/location/latest</summary>
	public Task<List<UserLocationDto>?> GetLatestAsync()
		=> this.GetAsync<List<UserLocationDto>>("latest");

	/// <summary>GET /api/v1/t/location/history — "where has X been today".</summary>
	public Task<List<UserLocationTrailDto>?> GetHistoryAsync(int minutes)
		=> this.GetAsync<List<UserLocationTrailDto>>($"history?minutes={minutes}");

	/// <summary>
	/// GET /api/v1/t/location/history/range — every ping in a window (the
	/// shared map's "From/To" scrubber). NOT the throttled live store.
	/// </summary>
	/// <example>
	/// <code>
	/// var day = await client.Location.GetHistoryRangeAsync(dayStartUtc, dayEndUtc);
	/// </code>
	/// </example>
	public Task<List<UserLocationTrailDto>?> GetHistoryRangeAsync(System.DateTime fromUtc, System.DateTime toUtc)
		=> this.GetAsync<List<UserLocationTrailDto>>($"history/range?fromUtc={Iso(fromUtc)}&toUtc={Iso(toUtc)}");

	/// <summary>
	/// Local times are converted to UTC first; Utc and Unspecified values are sent as they stand,
	/// each stamped with a Z suffix, so an Unspecified value is read as UTC. The result is escaped
	/// because the colons and dot would otherwise sit raw in the query. For example, a UTC 09:30 on
	/// the first day of a month formats as yyyy-MM-01T09:30:00.0000000Z before escaping.
	/// </summary>
	private static string Iso(System.DateTime value)
		=> System.Uri.EscapeDataString((value.Kind == System.DateTimeKind.Local ? value.ToUniversalTime() : value).ToString("yyyy-MM-ddTHH:mm:ss.fffffffZ", System.Globalization.CultureInfo.InvariantCulture));

	/// <summary>GET /api/v1/t/location/appointments — today's team calendar.</summary>
	public Task<List<TeamAppointmentsDto>?> GetTeamAppointmentsAsync()
		=> this.GetAsync<List<TeamAppointmentsDto>>("appointments");

	/// <summary>
	/// POST /api/v1/t/location/share — create a short-lived share and get the
	/// customer-facing live map URL.
	/// </summary>
	/// <example>
	/// <code>
	/// var share = await client.Location.CreateShareAsync(ttlMinutes: 60);
	/// Console.WriteLine(share.Url);
	/// </code>
	/// </example>
	public Task<LocationShareResultDto?> CreateShareAsync(int ttlMinutes)
		=> this.PostAsync<LocationShareResultDto>("share", new LocationShareRequestDto { TtlMinutes = ttlMinutes });

	/// <summary>
	/// POST /api/v1/t/location/share/appointment — a customer-facing tracker
	/// for the caller's next appointment with this event (history-type event,
	/// same team roster scope as <see cref="GetTeamAppointmentsAsync"/>).
	/// </summary>
	public Task<LocationShareResultDto?> CreateAppointmentShareAsync(int eventId)
		=> this.PostAsync<LocationShareResultDto>("share/appointment", new LocationAppointmentShareRequestDto { EventId = eventId });
}
