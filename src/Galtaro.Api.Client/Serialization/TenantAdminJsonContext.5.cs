using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.ESignature;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.TenantAdmin;
namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// System.Text.Json source-generation context for the DTOs the client
    /// serialises / deserialises. Generated serializer code emits direct <c>writer</c>
    /// calls instead of reflection. PropertyNamingPolicy.CamelCase writes property
    /// names in camelCase.
    /// </summary>
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        GenerationMode = JsonSourceGenerationMode.Default,
        WriteIndented = false)]
    // Tenant administration.
    [JsonSerializable(typeof(TenantInfoDto))]
    [JsonSerializable(typeof(TenantCompanyDto))]
    [JsonSerializable(typeof(TenantKeyInfoDto))]
    [JsonSerializable(typeof(SetCustomTenantKeyRequestDto))]
    [JsonSerializable(typeof(TakeOfflineRequestDto))]
    [JsonSerializable(typeof(TenantLifecycleResultDto))]
    [JsonSerializable(typeof(TenantCapabilityInfoDto))]
    [JsonSerializable(typeof(SetCapabilityRequestDto))]
    [JsonSerializable(typeof(CapabilityEditorDescriptorDto))]
    [JsonSerializable(typeof(CapabilityVariantDto))]
    [JsonSerializable(typeof(CapabilityFieldDescriptorDto))]
    [JsonSerializable(typeof(CapabilityFieldOptionDto))]
    [JsonSerializable(typeof(TenantUserDto))]
    [JsonSerializable(typeof(OnboardUsersRequestDto))]
    [JsonSerializable(typeof(OnboardUsersResultDto))]
    [JsonSerializable(typeof(OnboardUserResultItemDto))]
    [JsonSerializable(typeof(TenantRoleDto))]
    [JsonSerializable(typeof(SetTenantUserRolesRequestDto))]
    [JsonSerializable(typeof(SetTenantUserRolesResultDto))]
    [JsonSerializable(typeof(GlobalUserCandidateDto))]
    [JsonSerializable(typeof(CreateGlobalUserRequestDto))]
    [JsonSerializable(typeof(BackupToBlobResultDto))]
    // Tenant ⇄ user-map access (which tenants a user grants, and the add-list).
    [JsonSerializable(typeof(UserTenantAccessResultDto))]
    [JsonSerializable(typeof(UserTenantAccessDto))]
    [JsonSerializable(typeof(AddableTenantDto))]
    [JsonSerializable(typeof(TenantAccessRequestDto))]
    [JsonSerializable(typeof(TenantEmailOnboardingDto))]
    [JsonSerializable(typeof(TenantEmailImportRequestDto))]
    // Security (users + roles + permissions).
    [JsonSerializable(typeof(UserSummaryDto))]
    [JsonSerializable(typeof(UserDto))]
    [JsonSerializable(typeof(UserDetailDto))]
    [JsonSerializable(typeof(SendPasswordLinkResultDto))]
    [JsonSerializable(typeof(PermissionDto))]
    [JsonSerializable(typeof(RoleSummaryDto))]
    [JsonSerializable(typeof(RoleDto))]
    // AI usage & spend.
    [JsonSerializable(typeof(AiUsageSummaryDto))]
    [JsonSerializable(typeof(AiPanelUsageDto))]
    [JsonSerializable(typeof(AiSessionDetailDto))]
    [JsonSerializable(typeof(AiStepReplayDto))]
    [JsonSerializable(typeof(AiSpendOverviewDto))]
    [JsonSerializable(typeof(AiGrantCreditsRequestDto))]
    // Tax-region administration.
    [JsonSerializable(typeof(TaxRegionChangeDto))]
    [JsonSerializable(typeof(TaxRegionChangeDateDto))]
    [JsonSerializable(typeof(AddTaxRegionChangeDateRequestDto))]
    // E-sign catalog admin.
    [JsonSerializable(typeof(ESignCatalogAdminDto))]
    [JsonSerializable(typeof(ESignCatalogEntryRequestDto))]
    // Subscription settings.
    [JsonSerializable(typeof(SubscriptionCatalogDto))]
    [JsonSerializable(typeof(TenantSubscriptionDto))]
    [JsonSerializable(typeof(SaveTenantSubscriptionRequestDto))]
    // Disposable sandboxes.
    [JsonSerializable(typeof(SandboxStatusDto))]
    [JsonSerializable(typeof(SandboxJobAcceptedDto))]
    [JsonSerializable(typeof(SandboxTtlRequestDto))]
    [JsonSerializable(typeof(SandboxSessionRequestDto))]
    [JsonSerializable(typeof(List<TenantKeyInfoDto>))]
    [JsonSerializable(typeof(List<TenantCapabilityInfoDto>))]
    [JsonSerializable(typeof(List<CapabilityVariantDto>))]
    [JsonSerializable(typeof(List<CapabilityFieldDescriptorDto>))]
    [JsonSerializable(typeof(List<CapabilityFieldOptionDto>))]
    [JsonSerializable(typeof(Dictionary<string, List<CapabilityFieldOptionDto>>))]
    [JsonSerializable(typeof(List<string>))]
    [JsonSerializable(typeof(IReadOnlyList<TenantUserDto>))]
    [JsonSerializable(typeof(List<TenantUserDto>))]
    [JsonSerializable(typeof(IReadOnlyList<GlobalUserCandidateDto>))]
    [JsonSerializable(typeof(List<GlobalUserCandidateDto>))]
    [JsonSerializable(typeof(List<OnboardUserResultItemDto>))]
    [JsonSerializable(typeof(IReadOnlyList<TenantRoleDto>))]
    [JsonSerializable(typeof(List<TenantRoleDto>))]
    [JsonSerializable(typeof(IReadOnlyList<TenantCompanyDto>))]
    [JsonSerializable(typeof(List<TenantCompanyDto>))]
    [JsonSerializable(typeof(List<AiSessionSummaryDto>))]
    [JsonSerializable(typeof(List<TaxRegionChangeDto>))]
    [JsonSerializable(typeof(List<ESignCatalogAdminDto>))]
    [JsonSerializable(typeof(List<UserSummaryDto>))]
    [JsonSerializable(typeof(ImmutableList<UserSummaryDto>))]
    [JsonSerializable(typeof(List<PermissionDto>))]
    [JsonSerializable(typeof(ImmutableList<PermissionDto>))]
    [JsonSerializable(typeof(List<RoleSummaryDto>))]
    [JsonSerializable(typeof(ImmutableList<RoleSummaryDto>))]
    [JsonSerializable(typeof(List<UserTenantAccessDto>))]
    [JsonSerializable(typeof(List<AddableTenantDto>))]
    public partial class TenantAdminJsonContext : JsonSerializerContext
    {
    }
}
