/*
 * Supplies compile-time System.Text.Json metadata for the tenant administration data transfer
 * objects: AI usage, tax region changes, subscriptions, tenant keys and lifecycle, users, roles,
 * permissions, capabilities, e-signature catalog entries, tenant access and sandbox requests. The
 * source generator reads the attributes below and fills in the other half of the partial class,
 * adding one JsonTypeInfo property per listed type. Callers pass those properties, such as the
 * Default instance's members, to JsonSerializer so the listed types can be read and written
 * without runtime reflection. Every context-based call uses the camelCase, non-indented settings
 * declared here.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.ESignature;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Api.Client.Serialization;

// Default generation mode emits both metadata and fast-path serialization code where the generator
// supports it. CamelCase naming turns a property such as TenantId into "tenantId", and
// WriteIndented false keeps the output compact. Only a type listed here as a root, or reachable
// through a registered type's members, gets generated metadata, so a new DTO must be added to this
// list. The declared collection type must match exactly, which is why List<T>, IReadOnlyList<T>
// and ImmutableList<T> of the same DTO are each registered separately.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    GenerationMode = JsonSourceGenerationMode.Default)]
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
[JsonSerializable(typeof(UserSummaryDto))]
[JsonSerializable(typeof(List<UserSummaryDto>))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<UserSummaryDto>))]
[JsonSerializable(typeof(UserDto))]
[JsonSerializable(typeof(UserDetailDto))]
[JsonSerializable(typeof(SendPasswordLinkResultDto))]
[JsonSerializable(typeof(PermissionDto))]
[JsonSerializable(typeof(List<PermissionDto>))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<PermissionDto>))]
[JsonSerializable(typeof(RoleSummaryDto))]
[JsonSerializable(typeof(List<RoleSummaryDto>))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<RoleSummaryDto>))]
[JsonSerializable(typeof(RoleDto))]
[JsonSerializable(typeof(TenantCapabilityInfoDto))]
[JsonSerializable(typeof(List<TenantCapabilityInfoDto>))]
[JsonSerializable(typeof(SetCapabilityRequestDto))]
[JsonSerializable(typeof(CapabilityEditorDescriptorDto))]
[JsonSerializable(typeof(CapabilityVariantDto))]
[JsonSerializable(typeof(CapabilityFieldDescriptorDto))]
[JsonSerializable(typeof(CapabilityFieldOptionDto))]
[JsonSerializable(typeof(List<CapabilityVariantDto>))]
[JsonSerializable(typeof(List<CapabilityFieldDescriptorDto>))]
[JsonSerializable(typeof(List<CapabilityFieldOptionDto>))]
[JsonSerializable(typeof(Dictionary<string, List<CapabilityFieldOptionDto>>))]
[JsonSerializable(typeof(ESignCatalogAdminDto))]
[JsonSerializable(typeof(List<ESignCatalogAdminDto>))]
[JsonSerializable(typeof(ESignCatalogEntryRequestDto))]
[JsonSerializable(typeof(UserTenantAccessResultDto))]
[JsonSerializable(typeof(UserTenantAccessDto))]
[JsonSerializable(typeof(List<UserTenantAccessDto>))]
[JsonSerializable(typeof(AddableTenantDto))]
[JsonSerializable(typeof(List<AddableTenantDto>))]
[JsonSerializable(typeof(TenantAccessRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxStatusDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxJobAcceptedDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxTtlRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxSessionRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantEmailOnboardingDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantEmailImportRequestDto))]
public partial class TenantAdminJsonContext : JsonSerializerContext
{
}
