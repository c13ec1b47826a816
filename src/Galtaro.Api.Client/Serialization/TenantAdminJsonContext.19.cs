/*
 * Supplies compile-time JSON serialization metadata for the tenant administration payloads: the AI
 * usage and session reports, tax region changes, subscriptions, tenant keys and lifecycle, users,
 * roles, companies and permissions, capabilities and their editor descriptors, e-signature catalog
 * entries, tenant access, sandbox jobs and email onboarding. The System.Text.Json source generator
 * reads the attributes on the class below and fills in the partial JsonSerializerContext,
 * producing type info for each listed root type and for the types reachable through their
 * properties. Callers pass this context, or one of its generated type info properties, to
 * JsonSerializer or to the HttpClient JSON helpers, so no runtime reflection is needed. A root
 * type that is not listed here has no generated entry of its own in this context.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.ESignature;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Api.Client.Serialization;

// GenerationMode Default asks the generator for both the metadata and the faster serialize-only
// code path, and CamelCase renames each property on output and matches on input, so a property
// named TenantId becomes "tenantId". WriteIndented false keeps request bodies compact. Generic
// collections are registered one by one because the generator treats each closed type separately.
// List<UserSummaryDto>, ImmutableList<UserSummaryDto> and IReadOnlyList<TenantUserDto> each get
// their own type info. A caller that declares a result as one of these shapes therefore needs that
// exact shape listed here. The Dictionary entry lets a map of option lists keyed by string, as
// used by the capability editor descriptors, serialize as a single root.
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
[JsonSerializable(typeof(UserSummaryDto))]
[JsonSerializable(typeof(List<UserSummaryDto>))]
[JsonSerializable(typeof(ImmutableList<UserSummaryDto>))]
[JsonSerializable(typeof(UserDto))]
[JsonSerializable(typeof(UserDetailDto))]
[JsonSerializable(typeof(SendPasswordLinkResultDto))]
[JsonSerializable(typeof(PermissionDto))]
[JsonSerializable(typeof(List<PermissionDto>))]
[JsonSerializable(typeof(ImmutableList<PermissionDto>))]
[JsonSerializable(typeof(RoleSummaryDto))]
[JsonSerializable(typeof(List<RoleSummaryDto>))]
[JsonSerializable(typeof(ImmutableList<RoleSummaryDto>))]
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
[JsonSerializable(typeof(SandboxStatusDto))]
[JsonSerializable(typeof(SandboxJobAcceptedDto))]
[JsonSerializable(typeof(SandboxTtlRequestDto))]
[JsonSerializable(typeof(SandboxSessionRequestDto))]
[JsonSerializable(typeof(TenantEmailOnboardingDto))]
[JsonSerializable(typeof(TenantEmailImportRequestDto))]
public partial class TenantAdminJsonContext : JsonSerializerContext
{
}
