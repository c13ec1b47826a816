/*
 * Supplies System.Text.Json serialization metadata for the tenant administration DTOs, covering AI
 * usage, tax regions, subscriptions, tenant keys, users, roles, capabilities, e-signature catalog,
 * tenant access, sandbox and email onboarding. Each JsonSerializable attribute registers one exact
 * declared type, and the context class is completed by source generation. Callers pass the
 * context, or a type info taken from it, to JsonSerializer, so that requests and responses are
 * read and written without reflection-based metadata. The same camel-case naming policy applies to
 * every registered type.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.ESignature;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Api.Client.Serialization;

// Registration matches the exact declared type, not the element type, which is why List,
// IReadOnlyList and ImmutableList versions of the same DTO each appear. If a call site serializes
// an IReadOnlyList<TenantUserDto>, it needs that entry even though List<TenantUserDto> is also
// listed. Serializing a type through this context that has no entry fails at run time. CamelCase
// turns a property such as TenantId into "tenantId". It does not touch dictionary keys, so the
// keys of the Dictionary<string, List<CapabilityFieldOptionDto>> are written exactly as stored.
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
[JsonSerializable(typeof(SandboxStatusDto))]
[JsonSerializable(typeof(SandboxJobAcceptedDto))]
[JsonSerializable(typeof(SandboxTtlRequestDto))]
[JsonSerializable(typeof(SandboxSessionRequestDto))]
[JsonSerializable(typeof(TenantEmailOnboardingDto))]
[JsonSerializable(typeof(TenantEmailImportRequestDto))]
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
public partial class TenantAdminJsonContext : JsonSerializerContext { }
