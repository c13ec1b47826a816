/*
 * Describes to System.Text.Json how to read and write the tenant-administration DTOs, with
 * camelCase names and no indentation, so callers can serialize without runtime reflection. The
 * attribute list registers each root type. Per-type members come in three kinds. A PropInit method
 * lists the property accessors. A SerializeHandler writes the object straight to a Utf8JsonWriter
 * using the pre-encoded names. A Create_ method joins the two into a JsonTypeInfo that a lazy
 * property hands out. The obsolete-member warning (CS0618) is turned off for all of this code and
 * turned back on after the namespace closes.
 */
#pragma warning disable CS0618
namespace Galtaro.Api.Client.Serialization
{
    // GenerationMode Default asks for both property metadata and direct-write handlers for every
    // listed type. The CamelCase policy is why the hand-written property names below start
    // lowercase, for example "ProviderKey" becomes "providerKey". A DTO is only served by this
    // context if it is listed here. Each collection shape gets its own entry (List, IReadOnlyList,
    // ImmutableList, or a Dictionary keyed by string), because metadata for an element type does
    // not cover the collections that hold it.
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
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
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class TenantAdminJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Holds the EmailChannelDto type info once the property below has fetched it. It stays
        // null until the first read, so nothing is built for email channels unless something asks
        // for them.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto> _EmailChannelDto;
        // These names are encoded to JSON-escaped UTF-8 once, when the type loads, and reused on
        // every write instead of being re-encoded per call. They must match the camelCase form of
        // the DTO property names. If a property is renamed or the naming policy changes, the
        // direct writer would keep emitting the old name.
        private static readonly global::System.Text.Json.JsonEncodedText PropName_name = global::System.Text.Json.JsonEncodedText.Encode(@"name");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_description = global::System.Text.Json.JsonEncodedText.Encode(@"description");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_providerKey = global::System.Text.Json.JsonEncodedText.Encode(@"providerKey");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_requiredCapability = global::System.Text.Json.JsonEncodedText.Encode(@"requiredCapability");
        // isActive is the only name here whose value is written as a boolean rather than a string.
        private static readonly global::System.Text.Json.JsonEncodedText PropName_isActive = global::System.Text.Json.JsonEncodedText.Encode(@"isActive");

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto> ESignCatalogEntryRequestDto { get; }

        // Builds the five property descriptors for ESignCatalogEntryRequestDto in declaration
        // order: Name, Description, ProviderKey, RequiredCapability, IsActive. That array order is
        // the order properties appear in output whenever serialization goes through metadata
        // rather than the direct handler. Each descriptor carries static getter and setter lambdas
        // that cast the boxed object back to the DTO, so reading and writing a member involves no
        // reflection.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ESignCatalogEntryRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length is fixed at five and must equal the number of descriptors filled in
            // below. Adding a DTO property without growing this array, or the reverse, breaks the
            // assignment by index.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // Converter null means the options' built-in string converter is used.
                // IgnoreCondition null defers to the options' global ignore setting.
                // JsonPropertyName null means no attribute override, so the naming policy decides
                // the wire name. The AttributeProviderFactory does a reflection lookup of the
                // property only when attribute data is actually requested, not during normal reads
                // and writes.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            // CreatePropertyInfo binds the descriptor to the supplied options, so the same DTO can
            // yield different property info under different options instances.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marks Name as non-nullable in both directions. When the options respect nullable
            // annotations, a null Name then fails on write or on read instead of passing silently.
            // With that setting off, these flags have no effect.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto)obj).Description,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto)obj).Description = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            // Description gets no nullability flags, so a null value is accepted both when writing
            // and when reading, whatever the options say about nullable annotations.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto)obj).ProviderKey,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto)obj).ProviderKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProviderKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto).GetProperty("ProviderKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // ProviderKey is treated like Name: declared non-nullable on both get and set, so it
            // is subject to the same null check when the options enforce annotations.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto)obj).RequiredCapability,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto)obj).RequiredCapability = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RequiredCapability",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto).GetProperty("RequiredCapability", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            // RequiredCapability is left nullable like Description, so an entry may omit or null
            // out its capability.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // IsActive is a bool value type, so there is no null case to flag. A missing isActive
            // in input leaves whatever value the DTO's constructor gave it.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto)obj).IsActive,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto)obj).IsActive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsActive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
            };
            // All five slots are now filled. The caller receives the array through the
            // PropertyMetadataInitializer callback, which runs only when the metadata is first
            // needed.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            return properties;
        }

        // Writes one ESignCatalogEntryRequestDto straight to the writer, without going through the
        // property descriptors. System.Text.Json only takes this direct path when the runtime
        // options are compatible with those declared on the context, and otherwise falls back to
        // the metadata above. Because of that, the names and order written here must stay
        // consistent with the descriptors.
        private void ESignCatalogEntryRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto value)
        {
            // A null instance becomes the JSON literal null rather than an empty object, so a
            // caller that reads it back gets null, not a default-filled DTO.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // The output shape is fixed. For example, Name "Docu", Description null, ProviderKey
            // "p1", RequiredCapability null, IsActive true is written as
            // {"name":"Docu","description":null,"providerKey":"p1","requiredCapability":null,"isActive":true}.
            writer.WriteStartObject();
            // WriteString with a null string value writes a JSON null for that key rather than
            // skipping it. Every one of the five keys therefore always appears in the output.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_description, value.Description);
            writer.WriteString(PropName_providerKey, value.ProviderKey);
            writer.WriteString(PropName_requiredCapability, value.RequiredCapability);
            // WriteBoolean emits the bare literals true or false, never a quoted string, so
            // readers must expect a JSON boolean here.
            writer.WriteBoolean(PropName_isActive, value.IsActive);
            // Closing the object here balances the WriteStartObject above. Any new property write
            // has to be placed between the two, or the writer's state becomes invalid.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto> EmailChannelDto
        {
            // The first read asks Options.GetTypeInfo for the type, which routes through the
            // options' resolver chain and its cache, and stores the result in the backing field.
            // Later reads return the stored value directly. Going through Options rather than
            // calling Create_EmailChannelDto directly means resolvers configured ahead of this
            // context can supply the type info instead.
            get => _EmailChannelDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto));
        }

        // Produces the JsonTypeInfo for EmailChannelDto when the resolver is asked for that type
        // with the given options. It combines a parameterless-constructor factory, lazily built
        // property metadata, and the direct serialize handler into one object description.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto> Create_EmailChannelDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options already carry a custom converter that handles EmailChannelDto, the
            // helper returns type info built around that converter. In that case the object
            // description below is skipped entirely, so the converter decides the JSON shape, not
            // the handler or the property list.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>
                {
                    // Deserialization starts from a new instance made by the public parameterless
                    // constructor and then assigns each JSON property through its setter. A DTO
                    // that loses that constructor cannot be read through this path.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EmailChannelDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = EmailChannelDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // CreateObjectInfo turns the gathered pieces into the final JsonTypeInfo tied to
                // the given options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>(options, objectInfo);
                // A null NumberHandling means the options-wide number handling setting applies to
                // this type's numeric members, with no per-type override.
                jsonTypeInfo.NumberHandling = null;
            }

            // Both the converter path and the object-description path end here. Each result
            // records this context as the resolver that produced it, and that reference is what
            // the library checks when deciding whether the direct serialize handler may be used
            // with a given set of options.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0618
