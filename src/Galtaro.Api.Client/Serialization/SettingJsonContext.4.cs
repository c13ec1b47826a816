/*
 * Builds and caches the System.Text.Json metadata this serializer context uses for
 * SettingEditorConfigDto; the attributes above declare every type the context covers, with
 * camelCase property names and unindented output. Create_SettingEditorConfigDto first checks
 * whether the options carry a converter for the type. Only when none does it describe the object
 * itself, with a constructor, property metadata from SettingEditorConfigDtoPropInit and the
 * SettingEditorConfigDtoSerializeHandler fast path, and hand that to JsonMetadataServices. Both
 * paths finish by tagging the result with this context as its resolver.
 */
#nullable disable

namespace Galtaro.Api.Client.Serialization {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Linq.Expressions;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Entities;
    using global::Galtaro.Data.Dto.Settings;
    using global::Galtaro.Data.Dto.Settings.Requests;

    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(List<EntitySearchResultDto>))]
    [JsonSerializable(typeof(List<SettingTypeDto>))]
    [JsonSerializable(typeof(SettingTypeDto))]
    [JsonSerializable(typeof(List<SettingDefinitionDto>))]
    [JsonSerializable(typeof(SettingDefinitionDto))]
    [JsonSerializable(typeof(SettingEditorConfigDto))]
    [JsonSerializable(typeof(List<SettingOptionDto>))]
    [JsonSerializable(typeof(SettingOptionDto))]
    [JsonSerializable(typeof(SettingScopeValuesDto))]
    [JsonSerializable(typeof(SettingValueEntryDto))]
    [JsonSerializable(typeof(List<SettingValueEntryDto>))]
    [JsonSerializable(typeof(SaveSettingValueRequestDto))]
    [JsonSerializable(typeof(List<SaveSettingValueRequestDto>))]
    [JsonSerializable(typeof(SaveSettingValuesRequestDto))]
    public partial class SettingJsonContext: JsonSerializerContext, IJsonTypeInfoResolver {

        /// <summary>
        /// Read-only typed metadata that callers can pass to JsonSerializer to read or write
        /// SettingEditorConfigDto through this context.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingEditorConfigDto> SettingEditorConfigDto {get;}
        private JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingEditorConfigDto> Create_SettingEditorConfigDto(JsonSerializerOptions options) {
            // When a converter in options handles this type, objectInfo already wraps it and the
            // object description below is skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Settings.SettingEditorConfigDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingEditorConfigDto> objectInfo))
            {
                var objectInfo1 = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Settings.SettingEditorConfigDto>
                {
                    // Reading creates the object with its parameterless constructor and then
                    // assigns properties, so the null parameterized creator means no
                    // constructor-argument binding.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Settings.SettingEditorConfigDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SettingEditorConfigDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingEditorConfigDto).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SettingEditorConfigDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Settings.SettingEditorConfigDto>(options, objectInfo1);
                // Null defers to whatever number handling the options specify.
                objectInfo.NumberHandling = null;
            }

            // Done after both branches, so even converter-backed metadata records this context as
            // its origin.
            objectInfo.OriginatingResolver = this;
            return objectInfo;
        }
    }
}
