/*
 * Provides compile-time System.Text.Json metadata so the API client can serialize and deserialize
 * tenant administration DTOs. These cover AI usage, tax regions, subscriptions, tenant keys,
 * users, roles, capabilities, e-signature catalogs, tenant access, sandbox jobs and email
 * onboarding. The JSON source generator reads the attributes on this partial context and emits a
 * JsonTypeInfo for each listed type and the member types it reaches, so these payloads need no
 * runtime reflection. Callers hand the context, or one of its generated type-info properties, to
 * JsonSerializer, and a type absent from the list has no metadata in this context.
 */
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Collections.Immutable;
using System.Collections.Concurrent;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Api.Client.Serialization
{
    // Both options apply to every type generated here. Camel case turns a property such as
    // TenantId into the JSON name tenantId, and with indentation off each payload is written
    // compactly on one line. Metadata is keyed by the exact declared type, so List<TenantUserDto>
    // and IReadOnlyList<TenantUserDto> each need their own entry, and so does
    // ImmutableList<UserSummaryDto>, for calls that name those types. The Dictionary entry becomes
    // a JSON object whose keys stay unchanged, since the naming policy only renames properties.
    // Types from namespaces not imported above are written fully qualified.
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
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
    [JsonSerializable(typeof(Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.UserTenantAccessResultDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.UserTenantAccessDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.UserTenantAccessDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.AddableTenantDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.TenantAdmin.AddableTenantDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantAccessRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxStatusDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxJobAcceptedDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxTtlRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxSessionRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantEmailOnboardingDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantEmailImportRequestDto))]
    public partial class TenantAdminJsonContext : JsonSerializerContext
    {
    }
}
