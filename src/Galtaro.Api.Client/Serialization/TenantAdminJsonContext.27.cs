using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Serialization {
    #nullable disable annotations

    // Not using file-scoped namespace to preserve compatibility with non C# 10.0 compiler.
    [System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    /// <inheritdoc/>
    [JsonSourceGenerationOptionsAttribute(JsonSerializerDefaults.General, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantInfoDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiUsageSummaryDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiPanelUsageDto))]
    [JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Ai.AiSessionSummaryDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiSessionDetailDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiStepReplayDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiSpendOverviewDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiGrantCreditsRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDateDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Taxes.AddTaxRegionChangeDateRequestDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::System.String>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SubscriptionCatalogDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantSubscriptionDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantKeyInfoDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.TenantKeyInfoDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TakeOfflineRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantLifecycleResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantUserDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.TenantAdmin.TenantUserDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.TenantUserDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.OnboardUsersRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.OnboardUsersResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.OnboardUserResultItemDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.OnboardUserResultItemDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantRoleDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.TenantAdmin.TenantRoleDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.TenantRoleDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SetTenantUserRolesRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SetTenantUserRolesResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.CreateGlobalUserRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.BackupToBlobResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Security.UserSummaryDto>))]
    [JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Security.UserSummaryDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.UserDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.UserDetailDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.PermissionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Security.PermissionDto>))]
    [JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Security.PermissionDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.RoleSummaryDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Security.RoleSummaryDto>))]
    [JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Security.RoleSummaryDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.RoleDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantCapabilityInfoDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.TenantCapabilityInfoDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityFieldDescriptorDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldDescriptorDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<global::System.String, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.UserTenantAccessResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.UserTenantAccessDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.UserTenantAccessDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.AddableTenantDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.AddableTenantDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantAccessRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Sandbox.SandboxStatusDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Sandbox.SandboxJobAcceptedDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Sandbox.SandboxTtlRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Sandbox.SandboxSessionRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantEmailOnboardingDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantEmailImportRequestDto))]
    public partial class TenantAdminJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<global::Galtaro.Data.Dto.Taxes.AddTaxRegionChangeDateRequestDto> _AddTaxRegionChangeDateRequestDto;

        /// <inheritdoc/>
        public JsonTypeInfo<global::System.DateTime> DateTime { get; }
        /// <inheritdoc/>
        public JsonTypeInfo<global::System.Nullable<global::System.DateTime>> NullableDateTime { get; }

        /// <inheritdoc/>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserSummaryDto> UserSummaryDto { get; }

        private static JsonPropertyInfo[] UserSummaryDtoPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[9];

            JsonPropertyInfoValues<int> info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), [], null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).Email,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).Email = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Email",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto).GetProperty("Email", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), [], null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).EntityName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).EntityName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto).GetProperty("EntityName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), [], null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            JsonPropertyInfoValues<string> info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).EntityFileAs,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).EntityFileAs = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityFileAs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto).GetProperty("EntityFileAs", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), [], null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            JsonPropertyInfoValues<bool> info4 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).IsActive,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).IsActive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsActive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto).GetProperty("IsActive", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), [], null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            JsonPropertyInfoValues<bool> info5 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).IsEmailVerified,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).IsEmailVerified = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsEmailVerified",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto).GetProperty("IsEmailVerified", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), [], null),
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            JsonPropertyInfoValues<global::System.Nullable<global::System.DateTime>> info6 = new JsonPropertyInfoValues<global::System.Nullable<global::System.DateTime>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).LastLogin,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).LastLogin = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LastLogin",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto).GetProperty("LastLogin", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.DateTime>), [], null),
            };
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            JsonPropertyInfoValues<global::System.Collections.Generic.List<string>> info7 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).RoleNames,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).RoleNames = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RoleNames",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto).GetProperty("RoleNames", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<string>), [], null),
            };
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;

            JsonPropertyInfoValues<bool> info8 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).NoSignIn,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserSummaryDto)obj).NoSignIn = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NoSignIn",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto).GetProperty("NoSignIn", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), [], null),
            };
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

            return properties;
        }

        private static readonly global::System.Text.Json.JsonEncodedText PropName_id = global::System.Text.Json.JsonEncodedText.Encode("id");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_isActive = global::System.Text.Json.JsonEncodedText.Encode("isActive");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_email = global::System.Text.Json.JsonEncodedText.Encode("email");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_entityName = global::System.Text.Json.JsonEncodedText.Encode("entityName");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_isEmailVerified = global::System.Text.Json.JsonEncodedText.Encode("isEmailVerified");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_lastLogin = global::System.Text.Json.JsonEncodedText.Encode("lastLogin");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_noSignIn = global::System.Text.Json.JsonEncodedText.Encode("noSignIn");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_entityFileAs = global::System.Text.Json.JsonEncodedText.Encode("entityFileAs");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_roleNames = global::System.Text.Json.JsonEncodedText.Encode("roleNames");

        private void UserSummaryDtoSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Security.UserSummaryDto value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_email, value.Email);
            writer.WriteString(PropName_entityName, value.EntityName);
            writer.WriteString(PropName_entityFileAs, value.EntityFileAs);
            writer.WriteBoolean(PropName_isActive, value.IsActive);
            writer.WriteBoolean(PropName_isEmailVerified, value.IsEmailVerified);
            writer.WritePropertyName(PropName_lastLogin);
            System.Text.Json.JsonSerializer.Serialize(writer, value.LastLogin, NullableDateTime);
            writer.WritePropertyName(PropName_roleNames);
            ListStringSerializeHandler(writer, value.RoleNames);
            writer.WriteBoolean(PropName_noSignIn, value.NoSignIn);
            writer.WriteEndObject();
        }
        /// <inheritdoc/>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Taxes.AddTaxRegionChangeDateRequestDto> AddTaxRegionChangeDateRequestDto
        {
            get => _AddTaxRegionChangeDateRequestDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Taxes.AddTaxRegionChangeDateRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Taxes.AddTaxRegionChangeDateRequestDto));
        }

    }
}
