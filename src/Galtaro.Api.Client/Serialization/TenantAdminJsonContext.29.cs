#nullable enable
#pragma warning disable CS8765
#pragma warning disable SYSLIB1220

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON context for tenant admin DTOs.
/// Enables serialization under Native AOT / trimming without reflection.
/// </summary>
[global::System.Text.Json.Serialization.JsonSourceGenerationOptions(PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase)]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantInfoDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiUsageSummaryDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiPanelUsageDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Ai.AiSessionSummaryDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiSessionDetailDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiStepReplayDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiSpendOverviewDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Ai.AiGrantCreditsRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDateDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Taxes.AddTaxRegionChangeDateRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<string>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SubscriptionCatalogDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantSubscriptionDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantKeyInfoDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.TenantKeyInfoDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TakeOfflineRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantLifecycleResultDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantUserDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.TenantAdmin.TenantUserDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.TenantUserDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.GlobalUserCandidateDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.OnboardUsersRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.OnboardUsersResultDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.OnboardUserResultItemDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.OnboardUserResultItemDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantRoleDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.TenantAdmin.TenantRoleDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.TenantRoleDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.TenantCompanyDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SetTenantUserRolesRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SetTenantUserRolesResultDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.CreateGlobalUserRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.BackupToBlobResultDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Security.UserSummaryDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Security.UserSummaryDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.UserDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.UserDetailDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.PermissionDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Security.PermissionDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Security.PermissionDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.RoleSummaryDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Security.RoleSummaryDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Security.RoleSummaryDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Security.RoleDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantCapabilityInfoDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.TenantCapabilityInfoDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityFieldDescriptorDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldDescriptorDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.UserTenantAccessResultDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.UserTenantAccessDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.UserTenantAccessDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.AddableTenantDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.TenantAdmin.AddableTenantDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantAccessRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Sandbox.SandboxStatusDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Sandbox.SandboxJobAcceptedDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Sandbox.SandboxTtlRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Sandbox.SandboxSessionRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantEmailOnboardingDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.TenantAdmin.TenantEmailImportRequestDto))]
public partial class TenantAdminJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
{
    // Builds the property list for TaxRegionChangeDto. The same options instance is passed to
    // every CreatePropertyInfo call, so each entry resolves its converter, number handling and
    // naming from it. Each call allocates a new array and new JsonPropertyInfo objects, so results
    // are never shared between calls.
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] TaxRegionChangeDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // The size of 10 must match the blocks below, which fill indexes 0 through 9. Adding a DTO
        // property means growing this array and adding a block. A slot left unfilled would stay
        // null in the returned array.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[10];

        // Country is typed string, and the generic argument fixes the delegate types as
        // Func<object, string> and Action<object, string>. Because JsonPropertyName is null, the
        // CamelCase policy turns PropertyName "Country" into the JSON key "country".
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // These flags describe the member as a public, non-virtual property. A null Converter
            // lets the options pick the converter for string. Default IgnoreCondition and
            // NumberHandling leave those choices to the options. The getter and setter cast obj to
            // TaxRegionChangeDto, and the setter's value! only silences a nullability warning; it
            // does not stop null being stored.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).Country,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).Country = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Country",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto).GetProperty("Country", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), [], null),
        };

        // CreatePropertyInfo binds the values record to the options and produces the runtime entry
        // stored in slot 0, so "country" is the first key written for the DTO.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
        // Marking Country non-nullable on read means that, when the options enable
        // RespectNullableAnnotations, serializing a DTO whose Country is null throws a
        // JsonException. Without that option this flag has no effect.
        properties[0].IsGetNullable = false;
        // The set-side flag is checked during deserialization. With nullable-annotation checks on,
        // JSON such as "country": null is rejected instead of being assigned.
        properties[0].IsSetNullable = false;

        // Region follows the Country pattern: it is a string, it is written under the key
        // "region", and it is marked non-nullable in both directions below.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // The AttributeProviderFactory reflects over TaxRegionChangeDto only when the
            // property's custom attributes are requested. It matches by the name "Region", the
            // exact type string and an empty index-parameter list. Renaming or retyping the DTO
            // property without updating this call makes the lookup return null.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).Region,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).Region = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Region",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto).GetProperty("Region", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), [], null),
        };

        // Slot 1 places "region" directly after "country" in the output.
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // This is the same null rule as Country. With nullable-annotation checks on, a null Region
        // fails serialization.
        properties[1].IsGetNullable = false;
        // With the same checks on, a JSON null for "region" fails deserialization.
        properties[1].IsSetNullable = false;

        // IsSst is a bool, so JSON must carry true or false. The CamelCase policy lowers only the
        // leading capital, turning "IsSst" into "isSst".
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            // On a value type the setter's value! changes nothing, because the null-forgiving
            // operator only affects reference-type analysis.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).IsSst,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).IsSst = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "IsSst",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto).GetProperty("IsSst", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), [], null),
        };

        // No nullability flags follow here, because a non-nullable bool can never hold null.
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);

        // NoSalesTax maps to the key "noSalesTax". If the key is absent from incoming JSON, the
        // setter is not called and the DTO keeps whatever value it started with.
        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            // The setter assigns directly on the instance passed as obj, so deserialization
            // changes the object the serializer supplies rather than building a copy. That direct
            // assignment only compiles because TaxRegionChangeDto is a class with a settable
            // NoSalesTax.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).NoSalesTax,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).NoSalesTax = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "NoSalesTax",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto).GetProperty("NoSalesTax", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), [], null),
        };

        // Slot 3 completes the two boolean flags.
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

        // CurrentChangeDate is a Nullable<DateOnly>. The options' default converter writes a value
        // as an ISO 8601 date string in the yyyy-MM-dd form, writes null for an empty value, and
        // reads JSON null back as null.
        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly?>
        {
            // The factory passes typeof(DateOnly?), which must equal the property's declared type
            // exactly for GetProperty to find it; a plain DateOnly property would not match.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).CurrentChangeDate,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).CurrentChangeDate = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "CurrentChangeDate",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto).GetProperty("CurrentChangeDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateOnly?), [], null),
        };

        // No nullability flags are set because Nullable<T> entries accept null by their type.
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly?>(options, info4);

        // NextChangeDate mirrors CurrentChangeDate: it is a Nullable<DateOnly> with the JSON key
        // "nextChangeDate".
        var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly?>
        {
            // The binding flags cover public and non-public instance members, so a static property
            // with the same name would not be matched by the lookup.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).NextChangeDate,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).NextChangeDate = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "NextChangeDate",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto).GetProperty("NextChangeDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateOnly?), [], null),
        };

        // Slot 5 keeps the two change dates next to each other in the output.
        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly?>(options, info5);

        // SstRateFile is a string like Country, but no IsGetNullable or IsSetNullable lines follow
        // it. The defaults stay in place, so null is accepted in both directions even when
        // nullable-annotation checks are on.
        var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // This property is written under the key "sstRateFile". Its converter comes from the
            // options, because Converter is null.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).SstRateFile,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).SstRateFile = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "SstRateFile",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto).GetProperty("SstRateFile", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), [], null),
        };

        // Slot 6 is a reference-type entry that keeps the default nullability.
        properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

        // SstBoundaryFile is handled like SstRateFile: it is written as "sstBoundaryFile" and null
        // passes through unchecked.
        var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // The getter returns the string reference held by the DTO, and the setter stores
            // whatever the converter produced, including null.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).SstBoundaryFile,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).SstBoundaryFile = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "SstBoundaryFile",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto).GetProperty("SstBoundaryFile", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), [], null),
        };

        // Slot 7 is the last string entry.
        properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);

        // CheckedTime is a Nullable<DateTime> written in ISO 8601 form. The DateTime Kind shapes
        // the output: a Utc value ends in Z, a Local value carries its offset, and an Unspecified
        // value has no suffix.
        var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime?>
        {
            // Reading accepts ISO 8601 text or null, and the result is assigned through the setter
            // without any conversion in this code.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).CheckedTime,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).CheckedTime = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "CheckedTime",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto).GetProperty("CheckedTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime?), [], null),
        };

        // Slot 8 comes just before the nested list, so "checkedTime" is written before "dates".
        properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime?>(options, info8);

        // Dates holds a list of TaxRegionChangeDateDto. The class attributes also list that
        // element type, so each nested object is read and written using its own metadata rather
        // than this entry.
        var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDateDto>?>
        {
            // typeof cannot carry a nullable reference annotation, so the factory names
            // List<TaxRegionChangeDateDto> without the question mark used on the generic argument.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).Dates,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto)obj).Dates = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Dates",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDto).GetProperty("Dates", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDateDto>), [], null),
        };

        // Slot 9 is the final entry. When reading a JSON array, the list converter builds a list
        // and passes it to the setter, which assigns it to Dates.
        properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Taxes.TaxRegionChangeDateDto>?>(options, info9);
        // Both flags are set false here even though the generic argument is annotated. With
        // nullable-annotation checks on, a null Dates is rejected when serializing.
        properties[9].IsGetNullable = false;
        // With the same checks on, "dates": null in the input throws during deserialization
        // instead of clearing the list.
        properties[9].IsSetNullable = false;

        // The caller receives all ten entries in slot order. Nothing in this method caches the
        // array or freezes its entries.
        return properties;
    }
}
