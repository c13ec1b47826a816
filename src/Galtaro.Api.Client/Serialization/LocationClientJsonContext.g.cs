#nullable enable annotations
#nullable disable warnings

#pragma warning disable CS0162
#pragma warning disable SYSLIB1222

namespace Galtaro.Api.Client.Serialization
{
    using global::Galtaro.Data.Dto.Location;
    using System.Buffers;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Source‑generated <see cref="JsonSerializerContext"/> for the location DTOs
    /// sent and received by this client library, using camel-case property names.
    /// </summary>
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = default,
        GenerationMode = JsonSourceGenerationMode.Default)]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Location.LocationPingDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Location.LocationPingDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Location.UserLocationDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Location.UserLocationDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Location.UserLocationTrailDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Location.UserLocationTrailDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Location.TeamAppointmentsDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Location.TeamAppointmentsDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Location.LocationConfigDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Location.LocationSessionStartDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Location.LocationSessionStopDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Location.LocationShareRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Location.LocationAppointmentShareRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Location.LocationShareResultDto))]
    public partial class LocationJsonContext : JsonSerializerContext
    {
    }
}
