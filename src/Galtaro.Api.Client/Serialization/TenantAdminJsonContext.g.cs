#nullable enable
#pragma warning disable CS0162, CS0219, CS0612, CS0618, CS1591, CS3016, IL2026, IL2067, IL2072, IL2111, SYSLIB1104

namespace Galtaro.Api.Client.Serialization
{
    public partial class TenantAdminJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CapabilityEditorDescriptorDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[9];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).Capability,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).Capability = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Capability",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto).GetProperty("Capability", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum), global::System.Type.EmptyTypes, null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).HasProvider,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).HasProvider = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "HasProvider",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto).GetProperty("HasProvider", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).DiscriminatorKey,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).DiscriminatorKey = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DiscriminatorKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto).GetProperty("DiscriminatorKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).DiscriminatorLabel,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).DiscriminatorLabel = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DiscriminatorLabel",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto).GetProperty("DiscriminatorLabel", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).SelectedVariantKey,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).SelectedVariantKey = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SelectedVariantKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto).GetProperty("SelectedVariantKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).Variants,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).Variants = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Variants",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto).GetProperty("Variants", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto>), global::System.Type.EmptyTypes, null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).RawPayload,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).RawPayload = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RawPayload",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto).GetProperty("RawPayload", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).ManagedInAppNote,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).ManagedInAppNote = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ManagedInAppNote",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto).GetProperty("ManagedInAppNote", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);

            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).Lookups,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto)obj).Lookups = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Lookups",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto).GetProperty("Lookups", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>>), global::System.Type.EmptyTypes, null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);
            properties[8].IsGetNullable = false;
            properties[8].IsSetNullable = false;

            return properties;
        }
    }
}
