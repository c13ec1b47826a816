using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Galtaro.Data.Dto.Dashboard;
using Galtaro.Data.Dto.Tenants;
using Galtaro.Data.Dto.Copilot;
using Galtaro.Data.Dto.Email;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Copilot.Survey;
using Galtaro.Data.Dto.Copilot.Tools;
using Galtaro.Data.Dto.Copilot.Connections;
using Galtaro.Data.Dto.Copilot.Agents;
using Galtaro.Data.Dto.Copilot.Sse;
using Galtaro.Data.Dto.Copilot.Plan;
using Galtaro.Data.Dto.Agent;
using Galtaro.Data.Dto.Agent.Graph;
using Galtaro.Data.Dto.Ai;
using Galtaro.Data.Dto.Ai.Agent;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.ESignature;
using Galtaro.Data.Dto.ESignature.Workflows;
using Galtaro.Data.Dto.Drive;
using Galtaro.Data.Dto.Logging;
using Galtaro.Data.Dto.Print;
using Galtaro.Data.Dto.Reports;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.Tenant.Http;
using Galtaro.Data.Dto.TenantAdmin;
using AGUI.Abstractions.Events;
using System.Text.Json;
using Galtaro.Data.Helpers;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Client-side JSON context for the TenantAdmin endpoints —
/// camelCase so responses match the server contract.
/// </summary>
[JsonSourceGenerationOptions(
    PropertyNamingPolicy       = JsonKnownNamingPolicy.CamelCase,
    WriteIndented              = false)]
[JsonSerializable(typeof(TenantInfoDto))]
// Ai
[JsonSerializable(typeof(AiUsageSummaryDto))]
[JsonSerializable(typeof(AiPanelUsageDto))]
[JsonSerializable(typeof(List<AiSessionSummaryDto>))]
[JsonSerializable(typeof(AiSessionDetailDto))]
[JsonSerializable(typeof(AiStepReplayDto))]
// Billing
[JsonSerializable(typeof(AiSpendOverviewDto))]
[JsonSerializable(typeof(AiGrantCreditsRequestDto))]
[JsonSerializable(typeof(TaxRegionChangeDto))]
[JsonSerializable(typeof(List<TaxRegionChangeDto>))]
[JsonSerializable(typeof(TaxRegionChangeDateDto))]
[JsonSerializable(typeof(AddTaxRegionChangeDateRequestDto))]
[JsonSerializable(typeof(List<string>))]
// TenantAdmin — tenant details + subscription
[JsonSerializable(typeof(SubscriptionCatalogDto))]
[JsonSerializable(typeof(TenantSubscriptionDto))]
[JsonSerializable(typeof(SaveTenantSubscriptionRequestDto))]
// TenantAdmin — key management
[JsonSerializable(typeof(TenantKeyInfoDto))]
[JsonSerializable(typeof(List<TenantKeyInfoDto>))]
[JsonSerializable(typeof(SetCustomTenantKeyRequestDto))]
[JsonSerializable(typeof(TakeOfflineRequestDto))]
[JsonSerializable(typeof(TenantLifecycleResultDto))]
// TenantAdmin — user onboarding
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
// TenantAdmin — per-user role assignment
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
// Security — user / password resets
[JsonSerializable(typeof(UserSummaryDto))]
[JsonSerializable(typeof(List<UserSummaryDto>))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<UserSummaryDto>))]
[JsonSerializable(typeof(UserDto))]
[JsonSerializable(typeof(UserDetailDto))]
[JsonSerializable(typeof(SendPasswordLinkResultDto))]
[JsonSerializable(typeof(PermissionDto))]
[JsonSerializable(typeof(List<PermissionDto>))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<PermissionDto>))]
// Security — roles (global)
[JsonSerializable(typeof(RoleSummaryDto))]
[JsonSerializable(typeof(List<RoleSummaryDto>))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<RoleSummaryDto>))]
[JsonSerializable(typeof(RoleDto))]
// Per-tenant capability overrides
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
// E-Signature catalog
[JsonSerializable(typeof(ESignCatalogAdminDto))]
[JsonSerializable(typeof(List<ESignCatalogAdminDto>))]
[JsonSerializable(typeof(ESignCatalogEntryRequestDto))]
// Cross-tenant access — per-user tenant reach
[JsonSerializable(typeof(UserTenantAccessResultDto))]
[JsonSerializable(typeof(UserTenantAccessDto))]
[JsonSerializable(typeof(List<UserTenantAccessDto>))]
[JsonSerializable(typeof(AddableTenantDto))]
[JsonSerializable(typeof(List<AddableTenantDto>))]
[JsonSerializable(typeof(TenantAccessRequestDto))]
// Sandbox async lifecycle
[JsonSerializable(typeof(SandboxStatusDto))]
[JsonSerializable(typeof(SandboxJobAcceptedDto))]
[JsonSerializable(typeof(SandboxTtlRequestDto))]
[JsonSerializable(typeof(SandboxSessionRequestDto))]
// Tenant email onboarding wizard
[JsonSerializable(typeof(TenantEmailOnboardingDto))]
[JsonSerializable(typeof(TenantEmailImportRequestDto))]
public partial class TenantAdminJsonContext : JsonSerializerContext { /* source-generated members */ }
