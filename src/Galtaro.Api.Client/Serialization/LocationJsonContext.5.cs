using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Location;
namespace Galtaro.Api.Client.Serialization;

[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(LocationPingDto))]
[JsonSerializable(typeof(List<LocationPingDto>))]
[JsonSerializable(typeof(UserLocationDto))]
[JsonSerializable(typeof(List<UserLocationDto>))]
[JsonSerializable(typeof(UserLocationTrailDto))]
[JsonSerializable(typeof(List<UserLocationTrailDto>))]
[JsonSerializable(typeof(TeamAppointmentsDto))]
[JsonSerializable(typeof(List<TeamAppointmentsDto>))]
[JsonSerializable(typeof(LocationConfigDto))]
[JsonSerializable(typeof(LocationSessionStartDto))]
[JsonSerializable(typeof(LocationSessionStopDto))]
[JsonSerializable(typeof(LocationShareRequestDto))]
[JsonSerializable(typeof(LocationAppointmentShareRequestDto))]
[JsonSerializable(typeof(LocationShareResultDto))]
public partial class LocationJsonContext : JsonSerializerContext
{
}
