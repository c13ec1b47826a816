#nullable disable annotations

using System.Collections.Generic;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.ESignature;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Data.Dto.Taxes;
using System.Collections.Immutable;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Source-generated metadata context covering every Tenant Admin DTO type so the
    /// typed API wrappers can (de)serialize them without reflection. This keeps the JSON
    /// path AOT/trim-safe even when a consuming host publishes natively. Sandbox and
    /// onboarding-email types live in the sibling <c>.Sandbox.g.cs</c> /
    /// <c>.SandboxOnboardingEmail.g.cs</c> slices.
    /// </summary>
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
    public partial class TenantAdminJsonContext : JsonSerializerContext { }
}
