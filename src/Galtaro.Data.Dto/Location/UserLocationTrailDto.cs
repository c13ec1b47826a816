/*
 * A member's trail of points, where one point may merge several samples spanning from PingTime to
 * DepartureTime.
 */
namespace Galtaro.Data.Dto.Location;

public class UserLocationTrailDto
{
	public int EntityId { get; set; }
	public string Name { get; set; } = string.Empty;
	public List<TrailPointDto> Points { get; set; } = [];
}

public class TrailPointDto
{
	public double Latitude { get; set; }
	public double Longitude { get; set; }
	public double? Speed { get; set; }
	public double? Heading { get; set; }
	public DateTime PingTime { get; set; }

	public DateTime DepartureTime { get; set; }

	public TimeSpan Dwell => DepartureTime - PingTime;

	public static readonly TimeSpan MinimumStopDwell = TimeSpan.FromMinutes(2);

	/// <summary>
	/// A stop needs more than one sample and a dwell of at least two minutes. For example, 3
	/// samples from 10:00 to 10:03 is a stop, 3 samples from 10:00 to 10:01 is not, and a single
	/// sample is never a stop.
	/// </summary>
	public bool IsStop => SampleCount > 1 && Dwell >= MinimumStopDwell;
	public int SampleCount { get; set; } = 1;
}
