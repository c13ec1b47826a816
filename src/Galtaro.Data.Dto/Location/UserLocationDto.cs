/*
 * A team member's position for a map, with sharing state, an optional map color and optional
 * travel details toward a destination.
 */
namespace Galtaro.Data.Dto.Location;

public class UserLocationDto
{
	public int EntityId { get; set; }
	public string Name { get; set; } = string.Empty;
	public double Latitude { get; set; }
	public double Longitude { get; set; }
	public double? Accuracy { get; set; }
	public double? Speed { get; set; }
	public double? Heading { get; set; }
	public DateTime PingTime { get; set; }

	public bool IsSharing { get; set; }
	/// <summary>
	/// These two customer-share fields stay null unless set and are held apart from IsSharing.
	/// </summary>
	public DateTime? CustomerShareUntil { get; set; }

	public int? CustomerShareEventId { get; set; }

	public string? MapColor { get; set; }

	/// <summary>
	/// Destination coordinates, address, distance in miles and travel-time text are each nullable
	/// and can be filled independently.
	/// </summary>
	public double? DestinationLatitude { get; set; }
	public double? DestinationLongitude { get; set; }
	public string? DestinationAddress { get; set; }
	public double? DistanceToDestinationMiles { get; set; }
	public string? TravelTimeText { get; set; }
}
