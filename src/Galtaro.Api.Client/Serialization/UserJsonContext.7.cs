using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Immutable;
using Galtaro.Api.Client.Areas.User;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated <see cref="JsonSerializerContext"/> for user area types.
/// </summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
[JsonSerializable(typeof(UserDto))]
[JsonSerializable(typeof(ImmutableList<UserDto>))]
[JsonSerializable(typeof(UserSummaryDto))]
[JsonSerializable(typeof(ImmutableList<UserSummaryDto>))]
[JsonSerializable(typeof(UserDetailDto))]
[JsonSerializable(typeof(SendPasswordLinkResultDto))]
[JsonSerializable(typeof(List<int>))]
[JsonSerializable(typeof(InviteUserRequestDto))]
[JsonSerializable(typeof(InviteUserResultDto))]
[JsonSerializable(typeof(UserInvitationDto))]
[JsonSerializable(typeof(List<UserInvitationDto>))]
[JsonSerializable(typeof(List<TenantCompanyDto>))]
[JsonSerializable(typeof(UserArea.SetPasswordRequest))]
[JsonSerializable(typeof(UserArea.SetRolesRequest))]
[JsonSerializable(typeof(UserArea.SetMonitoredChannelsRequest))]
public partial class UserJsonContext : JsonSerializerContext
{
}
