/*
 * Declares a System.Text.Json serializer context for tenant administration data. That data covers
 * AI usage and sessions, tax region changes, subscriptions, tenant keys, users, roles, companies,
 * permissions, capabilities, e-signature catalog entries, sandbox jobs and email onboarding. The
 * System.Text.Json source generator reads the attributes on this partial class and fills it with
 * serialization metadata for each listed type. Callers therefore pass this context, or one of its
 * type-info properties, to JsonSerializer instead of relying on runtime reflection. A type sent or
 * received through it needs an entry here, either directly or by being reachable through the
 * properties of a listed type.
 */
using System.Collections.Generic;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.ESignature;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Data.Helpers.Tenants;

namespace Galtaro.Api.Client.Serialization
{
    // These options apply to every type in the context: CamelCase turns a property such as
    // TenantId into the JSON name tenantId, and WriteIndented false emits compact JSON with no
    // line breaks or indentation. The naming policy affects property names only, so keys of the
    // Dictionary<string, List<CapabilityFieldOptionDto>> entry are written as stored. Metadata is
    // produced per exact declared type, which is why one element type appears as List,
    // IReadOnlyList and ImmutableList: a call typed with one of those shapes needs its own entry,
    // and a type without one has no metadata here, so serializing it through this context fails.
    [System.Text.Json.Serialization.JsonSourceGenerationOptions(
        PropertyNamingPolicy = System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantInfoDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(AiUsageSummaryDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(AiPanelUsageDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<AiSessionSummaryDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(AiSessionDetailDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(AiStepReplayDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(AiSpendOverviewDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiGrantCreditsRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TaxRegionChangeDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<TaxRegionChangeDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TaxRegionChangeDateDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(AddTaxRegionChangeDateRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<string>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SubscriptionCatalogDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantSubscriptionDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SaveTenantSubscriptionRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantKeyInfoDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<TenantKeyInfoDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SetCustomTenantKeyRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TakeOfflineRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantLifecycleResultDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantUserDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(IReadOnlyList<TenantUserDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<TenantUserDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(GlobalUserCandidateDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(IReadOnlyList<GlobalUserCandidateDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<GlobalUserCandidateDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(OnboardUsersRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(OnboardUsersResultDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(OnboardUserResultItemDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<OnboardUserResultItemDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantRoleDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(IReadOnlyList<TenantRoleDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<TenantRoleDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantCompanyDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(IReadOnlyList<TenantCompanyDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<TenantCompanyDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SetTenantUserRolesRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SetTenantUserRolesResultDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(CreateGlobalUserRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(BackupToBlobResultDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(UserSummaryDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<UserSummaryDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<UserSummaryDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(UserDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(UserDetailDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SendPasswordLinkResultDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(PermissionDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<PermissionDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<PermissionDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(RoleSummaryDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<RoleSummaryDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<RoleSummaryDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(RoleDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantCapabilityInfoDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<TenantCapabilityInfoDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SetCapabilityRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(CapabilityEditorDescriptorDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(CapabilityVariantDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(CapabilityFieldDescriptorDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(CapabilityFieldOptionDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<CapabilityVariantDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<CapabilityFieldDescriptorDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<CapabilityFieldOptionDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Dictionary<string, List<CapabilityFieldOptionDto>>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(ESignCatalogAdminDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<ESignCatalogAdminDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(ESignCatalogEntryRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(UserTenantAccessResultDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(UserTenantAccessDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<UserTenantAccessDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(AddableTenantDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(List<AddableTenantDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantAccessRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxStatusDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SandboxJobAcceptedDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SandboxTtlRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SandboxSessionRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantEmailOnboardingDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TenantEmailImportRequestDto))]
    public partial class TenantAdminJsonContext : System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
