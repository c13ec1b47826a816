#pragma warning disable CS8765

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Api.Client.Serialization;

// Default generation mode emits type metadata and, where the options allow, fast-path
// serialization code. Under the camelCase policy, a property named TenantId is written as
// "tenantId". Name matching stays case-sensitive because case-insensitive matching is not enabled,
// so incoming JSON must use those camelCase keys as well. WriteIndented = false produces compact
// output with no added whitespace. Types reached only through properties of listed types get
// metadata automatically. A new request or response type used at the top level needs its own line
// here, and so does each collection shape it is sent in. Asking this context for an unlisted type
// fails at runtime instead of falling back to reflection.
[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[JsonSerializable(typeof(TenantInfoDto))]
[JsonSerializable(typeof(AiUsageSummaryDto))]
[JsonSerializable(typeof(AiPanelUsageDto))]
[JsonSerializable(typeof(List<AiSessionSummaryDto>))]
[JsonSerializable(typeof(AiSessionDetailDto))]
[JsonSerializable(typeof(AiStepReplayDto))]
[JsonSerializable(typeof(AiSpendOverviewDto))]
[JsonSerializable(typeof(AiGrantCreditsRequestDto))]
[JsonSerializable(typeof(TaxRegionChangeDto))]
[JsonSerializable(typeof(List<TaxRegionChangeDto>))]
[JsonSerializable(typeof(TaxRegionChangeDateDto))]
[JsonSerializable(typeof(AddTaxRegionChangeDateRequestDto))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(SubscriptionCatalogDto))]
[JsonSerializable(typeof(TenantSubscriptionDto))]
[JsonSerializable(typeof(SaveTenantSubscriptionRequestDto))]
[JsonSerializable(typeof(TenantKeyInfoDto))]
[JsonSerializable(typeof(List<TenantKeyInfoDto>))]
[JsonSerializable(typeof(SetCustomTenantKeyRequestDto))]
[JsonSerializable(typeof(TakeOfflineRequestDto))]
[JsonSerializable(typeof(TenantLifecycleResultDto))]
[JsonSerializable(typeof(TenantUserDto))]
[JsonSerializable(typeof(IReadOnlyList<TenantUserDto>))]
[JsonSerializable(typeof(List<TenantUserDto>))]
[JsonSerializable(typeof(GlobalUserCandidateDto))]
[JsonSerializable(typeof(IReadOnlyList<GlobalUserCandidateDto>))]
[JsonSerializable(typeof(List<GlobalUserCandidateDto>))]
[JsonSerializable(typeof(OnboardUsersRequestDto))]
[JsonSerializable(typeof(OnboardUsersResultDto))]
[JsonSerializable(typeof(OnboardUserResultItemDto))]
[JsonSerializable(typeof(List<OnboardUserResultItemDto>))]
[JsonSerializable(typeof(TenantRoleDto))]
[JsonSerializable(typeof(IReadOnlyList<TenantRoleDto>))]
[JsonSerializable(typeof(List<TenantRoleDto>))]
[JsonSerializable(typeof(TenantCompanyDto))]
[JsonSerializable(typeof(IReadOnlyList<TenantCompanyDto>))]
[JsonSerializable(typeof(List<TenantCompanyDto>))]
[JsonSerializable(typeof(SetTenantUserRolesRequestDto))]
[JsonSerializable(typeof(SetTenantUserRolesResultDto))]
[JsonSerializable(typeof(CreateGlobalUserRequestDto))]
[JsonSerializable(typeof(BackupToBlobResultDto))]
// Role & user management.
[JsonSerializable(typeof(Galtaro.Data.Dto.Security.UserSummaryDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Security.UserSummaryDto>))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Security.UserSummaryDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Security.UserDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Security.UserDetailDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Security.SendPasswordLinkResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Security.PermissionDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Security.PermissionDto>))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Security.PermissionDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Security.RoleSummaryDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Security.RoleSummaryDto>))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Security.RoleSummaryDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Security.RoleDto))]
// Capability toggles.
[JsonSerializable(typeof(TenantCapabilityInfoDto))]
[JsonSerializable(typeof(List<TenantCapabilityInfoDto>))]
[JsonSerializable(typeof(SetCapabilityRequestDto))]
// Capability editors.
[JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityVariantDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityFieldDescriptorDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Capabilities.CapabilityVariantDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Capabilities.CapabilityFieldDescriptorDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>))]
[JsonSerializable(typeof(Dictionary<string, List<Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>>))]
// ESignature catalog.
[JsonSerializable(typeof(Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto))]
// Multi-tenant user access.
[JsonSerializable(typeof(UserTenantAccessResultDto))]
[JsonSerializable(typeof(UserTenantAccessDto))]
[JsonSerializable(typeof(List<UserTenantAccessDto>))]
[JsonSerializable(typeof(AddableTenantDto))]
[JsonSerializable(typeof(List<AddableTenantDto>))]
[JsonSerializable(typeof(TenantAccessRequestDto))]
// Sandbox environment.
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxStatusDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxJobAcceptedDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxTtlRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxSessionRequestDto))]
// Email import onboarding.
[JsonSerializable(typeof(TenantEmailOnboardingDto))]
[JsonSerializable(typeof(TenantEmailImportRequestDto))]
public partial class TenantAdminJsonContext : JsonSerializerContext
{
}
