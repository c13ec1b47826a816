#nullable disable annotations

using Galtaro.Data.Dto.TenantAdmin;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization
{
    [JsonSerializable(typeof(TenantEmailOnboardingDto))]
    [JsonSerializable(typeof(TenantEmailImportRequestDto))]
    public partial class TenantAdminJsonContext : JsonSerializerContext { }
}
