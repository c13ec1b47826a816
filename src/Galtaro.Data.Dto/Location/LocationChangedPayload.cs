/*
 * Immutable record of one named entity's position at a ping time; accuracy, speed and heading may
 * be null.
 */
namespace Galtaro.Data.Dto.Location;

public record LocationChangedPayload(int EntityId, string Name, double Latitude, double Longitude, double? Accuracy, double? Speed, double? Heading, DateTime PingTime);
