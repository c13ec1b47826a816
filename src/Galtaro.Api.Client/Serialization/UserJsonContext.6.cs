using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json.Serialization;
using static Galtaro.Api.Client.Areas.User.UserArea;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Api.Client.Serialization;

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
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
[JsonSerializable(typeof(SetPasswordRequest))]
[JsonSerializable(typeof(SetRolesRequest))]
[JsonSerializable(typeof(SetMonitoredChannelsRequest))]
public partial class UserJsonContext : JsonSerializerContext {
}
