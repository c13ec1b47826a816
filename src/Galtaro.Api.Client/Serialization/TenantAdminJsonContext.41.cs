#nullable enable
#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable SYSLIB1220 // Type will not benefit from source generation

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Source-generated JSON serialization context for the tenant-admin typed-client surface.
    /// Every request-/result-body DTO and nested collection used by the tenant-admin typed
    /// client is listed here, so serialization works without reflection (Native AOT / trimming).
    /// </summary>
    /// <remarks>
    /// [JsonSourceGenerationOptions] notes:
    ///   - GenerationMode = Default.
    ///   - PropertyNamingPolicy = CamelCase (camelCase property names).
    ///   - WriteIndented = false (compact wire form).
    /// </remarks>
    [System.Text.Json.Serialization.JsonSourceGenerationOptions(GenerationMode = System.Text.Json.Serialization.JsonSourceGenerationMode.Default, WriteIndented = false, PropertyNamingPolicy = System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase)]

    // Persona: SaaS OWNER (platform admin) — tenant administration request/result bodies.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantInfoDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiUsageSummaryDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiPanelUsageDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Ai.AiSessionSummaryDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiSessionDetailDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiStepReplayDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiSpendOverviewDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Ai.AiGrantCreditsRequestDto))]

    // Persona: SaaS OWNER (platform admin) — Pending Tax Region Changes review grid.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Taxes.TaxRegionChangeDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Taxes.TaxRegionChangeDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Taxes.TaxRegionChangeDateDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Taxes.AddTaxRegionChangeDateRequestDto))]

    // Primitive-key results + top-level request bodies.
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<string>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SubscriptionCatalogDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantSubscriptionDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantKeyInfoDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.TenantAdmin.TenantKeyInfoDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TakeOfflineRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantLifecycleResultDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantUserDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.TenantAdmin.TenantUserDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.TenantAdmin.TenantUserDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.OnboardUsersRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.OnboardUsersResultDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.OnboardUserResultItemDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.TenantAdmin.OnboardUserResultItemDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantRoleDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.TenantAdmin.TenantRoleDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.TenantAdmin.TenantRoleDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SetTenantUserRolesRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SetTenantUserRolesResultDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.CreateGlobalUserRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.BackupToBlobResultDto))]

    // Persona: SaaS OWNER (platform admin) — tenant user administration List grid.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Security.UserSummaryDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Security.UserSummaryDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Security.UserSummaryDto>))]

    // Persona: SaaS OWNER (platform admin) — tenant user administration CRUD-form editing.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Security.UserDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Security.UserDetailDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Security.SendPasswordLinkResultDto))]

    // Persona: SaaS OWNER (platform admin) — tenant user administration Roles tab.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Security.PermissionDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Security.PermissionDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Security.PermissionDto>))]

    // Persona: SaaS OWNER (platform admin) — Role Management CRUD grid List grid.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Security.RoleSummaryDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Security.RoleSummaryDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Security.RoleSummaryDto>))]

    // Persona: SaaS OWNER (platform admin) — Role Management CRUD grid CRUD body.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Security.RoleDto))]

    // Persona: SaaS OWNER (platform admin) — tenant capability administration.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantCapabilityInfoDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.TenantAdmin.TenantCapabilityInfoDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto))]

    // Persona: SaaS OWNER (platform admin) — capability editor metadata.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityVariantDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityFieldDescriptorDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Capabilities.CapabilityVariantDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Capabilities.CapabilityFieldDescriptorDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>>))]

    // Persona: SaaS OWNER (platform admin) — eSignature Catalog Configuration grid.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto>))]

    // Persona: SaaS OWNER — create/update eSignature catalog entry request body.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto))]

    // Persona: SaaS OWNER — User-to-Tenant Management panel.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.UserTenantAccessResultDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.UserTenantAccessDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.TenantAdmin.UserTenantAccessDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.AddableTenantDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.TenantAdmin.AddableTenantDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantAccessRequestDto))]

    // Persona: SaaS OWNER (platform admin) — tenant sandbox administration.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxStatusDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxJobAcceptedDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxTtlRequestDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Sandbox.SandboxSessionRequestDto))]

    // Persona: SaaS OWNER (platform admin) — Tenant Email Onboarding.
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantEmailOnboardingDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.TenantAdmin.TenantEmailImportRequestDto))]
    public partial class TenantAdminJsonContext : System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
#pragma warning restore CS0618
#pragma warning restore SYSLIB1220
