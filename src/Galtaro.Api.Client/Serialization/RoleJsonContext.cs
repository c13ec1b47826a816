using System.Collections.Immutable;
using System.Text.Json.Serialization;
using Galtaro.Api.Client.Areas.Role;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Serialization;

[JsonSerializable(typeof(RoleDto))]
[JsonSerializable(typeof(ImmutableList<RoleDto>))]
[JsonSerializable(typeof(RoleSummaryDto))]
[JsonSerializable(typeof(ImmutableList<RoleSummaryDto>))]
[JsonSerializable(typeof(RoleArea.CreateRoleRequest))]
[JsonSerializable(typeof(RoleArea.SetPermissionsRequest))]
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
public partial class RoleJsonContext : JsonSerializerContext { }
