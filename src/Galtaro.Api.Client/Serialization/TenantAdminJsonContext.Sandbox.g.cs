#nullable disable annotations

using Galtaro.Data.Dto.Sandbox;
using System.Collections.Immutable;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Source-generated metadata context for Sandbox DTO types so trimmed/AOT-published
    /// hosts can (de)serialize them without reflection. Tenant Admin types live in
    /// TenantAdminJsonContext.g.cs; this is the separate sandbox slice.
    /// </summary>
    [JsonSerializable(typeof(SandboxStatusDto))]
    [JsonSerializable(typeof(SandboxJobAcceptedDto))]
    [JsonSerializable(typeof(SandboxTtlRequestDto))]
    [JsonSerializable(typeof(SandboxSessionRequestDto))]
    public partial class TenantAdminJsonContext : JsonSerializerContext { }
}
