/*
 * Tracking capability settings; unless set, the interval is 60 seconds, retention is 30 days and
 * the monthly tracked-user cap is 0.
 */
namespace Galtaro.Data.Dto.Location;

public class LocationTrackingCapabilityPayloadDto
{
	public int MaxTrackedUsersPerMonth { get; set; }
	public int IntervalSeconds { get; set; } = 60;
	public int RetentionDays { get; set; } = 30;
}
