using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Galtaro.Api.Client.Serialization;

// Source-generated System.Text.Json context covering the DTO types exchanged
// by the tenant-admin API clients.
//
// Adding a new DTO type: add a [JsonSerializable(typeof(Foo))] attribute on
// this class.
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
[JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiUsageSummaryDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiPanelUsageDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Ai.AiSessionSummaryDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiSessionDetailDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiStepReplayDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiSpendOverviewDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiGrantCreditsRequestDto))]
// Tax & Tariffs.
[JsonSerializable(typeof(Galtaro.Data.Dto.Taxes.TaxRegionChangeDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Taxes.TaxRegionChangeDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Taxes.TaxRegionChangeDateDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Taxes.AddTaxRegionChangeDateRequestDto))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SubscriptionCatalogDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantSubscriptionDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto))]
// Tenant Admin — signing-key status, lifecycle and onboarding.
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantInfoDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantKeyInfoDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.TenantKeyInfoDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TakeOfflineRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantLifecycleResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantUserDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.TenantAdmin.TenantUserDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.TenantUserDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.OnboardUsersRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.OnboardUsersResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.OnboardUserResultItemDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.OnboardUserResultItemDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantRoleDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.TenantAdmin.TenantRoleDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.TenantRoleDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SetTenantUserRolesRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SetTenantUserRolesResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.CreateGlobalUserRequestDto))]
// Backup to blob storage.
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.BackupToBlobResultDto))]
// Users, roles and permissions.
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
// Per-tenant capability surface.
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantCapabilityInfoDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.TenantCapabilityInfoDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityVariantDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityFieldDescriptorDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Capabilities.CapabilityVariantDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Capabilities.CapabilityFieldDescriptorDto>))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>))]
[JsonSerializable(typeof(Dictionary<string, List<Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>>))]
// E-signature catalog admin.
[JsonSerializable(typeof(Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto))]
// Operator tenant-access surface.
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.UserTenantAccessResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.UserTenantAccessDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.UserTenantAccessDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.AddableTenantDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.AddableTenantDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantAccessRequestDto))]
// Sandbox admin.
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxStatusDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxJobAcceptedDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxTtlRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxSessionRequestDto))]
// Tenant email onboarding catalog and import request.
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantEmailOnboardingDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantEmailImportRequestDto))]
public partial class TenantAdminJsonContext : JsonSerializerContext
{
}
