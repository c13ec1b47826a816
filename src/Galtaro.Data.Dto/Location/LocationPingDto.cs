/*
 * One reported position with its time; accuracy, speed and heading are nullable, so a ping may
 * omit them.
 */
namespace Galtaro.Data.Dto.Location;

public class LocationPingDto
{
	public double Latitude { get; set; }
	public double Longitude { get; set; }
	public double? Accuracy { get; set; }
	public double? Speed { get; set; }
	public double? Heading { get; set; }
	public DateTime PingTime { get; set; }
}
