using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Settings.Enums;
using Galtaro.Data.Dto.Settings.Requests;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// The Json Context to serialize setting types.
/// </summary>
[System.Text.Json.Serialization.JsonSourceGenerationOptions(PropertyNamingPolicy = System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase)]

[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<SettingValueEntryDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<EntitySearchResultDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<SettingTypeDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SettingTypeDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<SettingDefinitionDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SettingDefinitionDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SettingEditorConfigDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<SettingOptionDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SettingOptionDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SettingScopeValuesDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SettingValueEntryDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SaveSettingValueRequestDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<SaveSettingValueRequestDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SaveSettingValuesRequestDto))]

[System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
public partial class SettingJsonContext : System.Text.Json.Serialization.JsonSerializerContext
{
    /// <summary>
    /// Defines the <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> for a list of <see cref="SettingValueEntryDto"/>.
    /// </summary>
    /// <param name="options">The options<see cref="System.Text.Json.JsonSerializerOptions"/>.</param>
    /// <returns>The <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/>.</returns>
    private System.Text.Json.Serialization.Metadata.JsonTypeInfo<System.Collections.Generic.List<SettingValueEntryDto>> Create_ListSettingValueEntryDto(System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<System.Collections.Generic.List<SettingValueEntryDto>>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<System.Collections.Generic.List<SettingValueEntryDto>> objectInfo))
        {
            System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<System.Collections.Generic.List<SettingValueEntryDto>> collectionInfo = new System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<System.Collections.Generic.List<SettingValueEntryDto>>
            {
                ObjectCreator = () => new System.Collections.Generic.List<SettingValueEntryDto>(),
                SerializeHandler = ListSettingValueEntryDtoSerializeHandler,
                PolymorphismOptions = new System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };
            objectInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<System.Collections.Generic.List<SettingValueEntryDto>, SettingValueEntryDto>(options, collectionInfo);
            objectInfo.NumberHandling = null;
        }

        objectInfo.OriginatingResolver = this;
        return objectInfo;
    }

    /// <summary>
    /// The ListSettingValueEntryDtoSerializeHandler.
    /// </summary>
    /// <param name="writer">The writer<see cref="System.Text.Json.Utf8JsonWriter"/>.</param>
    /// <param name="value">The value<see cref="System.Collections.Generic.List{T}"/>.</param>
    private void ListSettingValueEntryDtoSerializeHandler(System.Text.Json.Utf8JsonWriter writer, System.Collections.Generic.List<SettingValueEntryDto>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            SettingValueEntryDtoSerializeHandler(writer, value[i]);
        }

        writer.WriteEndArray();
    }

    /// <summary>
    /// Gets the DateTimeOffset.
    /// </summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<System.DateTimeOffset> DateTimeOffset => _DateTimeOffset ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<System.DateTimeOffset>)Options.GetTypeInfo(typeof(System.DateTimeOffset));

    /// <summary>
    /// The create datetime offset.
    /// </summary>
    /// <param name="options">The options<see cref="System.Text.Json.JsonSerializerOptions"/>.</param>
    /// <returns>The <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/>.</returns>
    private System.Text.Json.Serialization.Metadata.JsonTypeInfo<System.DateTimeOffset> Create_DateTimeOffset(System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<System.DateTimeOffset>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<System.DateTimeOffset> objectInfo)) objectInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<System.DateTimeOffset>(options, System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeOffsetConverter);

        objectInfo.OriginatingResolver = this;
        return objectInfo;
    }

    /// <summary>
    /// Gets the NullableDateTimeOffset.
    /// </summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<System.DateTimeOffset?> NullableDateTimeOffset => _NullableDateTimeOffset ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<System.DateTimeOffset?>)Options.GetTypeInfo(typeof(System.DateTimeOffset?));

    /// <summary>
    /// The create nullable datetime offset.
    /// </summary>
    /// <param name="options">The options<see cref="System.Text.Json.JsonSerializerOptions"/>.</param>
    /// <returns>The <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/>.</returns>
    private System.Text.Json.Serialization.Metadata.JsonTypeInfo<System.DateTimeOffset?> Create_NullableDateTimeOffset(System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<System.DateTimeOffset?>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<System.DateTimeOffset?> objectInfo))
        {
            System.Text.Json.Serialization.JsonConverter<System.DateTimeOffset?> converter = System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<System.DateTimeOffset>(options);
            objectInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<System.DateTimeOffset?>(options, converter);
        }

        objectInfo.OriginatingResolver = this;
        return objectInfo;
    }

    /// <summary>
    /// Gets the EntitySearchResultDto.
    /// </summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<EntitySearchResultDto> EntitySearchResultDto => _EntitySearchResultDto ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<EntitySearchResultDto>)Options.GetTypeInfo(typeof(EntitySearchResultDto));

    /// <summary>
    /// The create search result dto.
    /// </summary>
    /// <param name="options">The options<see cref="System.Text.Json.JsonSerializerOptions"/>.</param>
    /// <returns>The <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/>.</returns>
    private System.Text.Json.Serialization.Metadata.JsonTypeInfo<EntitySearchResultDto> Create_EntitySearchResultDto(System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<EntitySearchResultDto>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<EntitySearchResultDto> objectInfo))
        {
            System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<EntitySearchResultDto> objectInfoValues = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<EntitySearchResultDto>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = args => new EntitySearchResultDto((int)args[0], (string)args[1], (string)args[2], (string[])args[3]),
                PropertyMetadataInitializer = _ => EntitySearchResultDtoPropInit(options),
                ConstructorParameterMetadataInitializer = EntitySearchResultDtoCtorParamInit,
                ConstructorAttributeProviderFactory = () => typeof(EntitySearchResultDto).GetConstructor(
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    binder: null,
                    new[] { typeof(int), typeof(string), typeof(string), typeof(string[]) },
                    modifiers: null),
                SerializeHandler = EntitySearchResultDtoSerializeHandler,
                PolymorphismOptions = new System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };

            objectInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<EntitySearchResultDto>(options, objectInfoValues);

            objectInfo.NumberHandling = null;
        }
        objectInfo.OriginatingResolver = this;
        return objectInfo;
    }

    /// <summary>
    /// Gets the prop inits.
    /// </summary>
    /// <param name="options">The options<see cref="System.Text.Json.JsonSerializerOptions"/>.</param>
    /// <returns>The <see cref="System.Text.Json.Serialization.Metadata.JsonPropertyInfo"/> array.</returns>
    private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EntitySearchResultDtoPropInit(System.Text.Json.JsonSerializerOptions options)
    {
        var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info6 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EntitySearchResultDto),
            Converter = null,
            Getter = static obj => ((EntitySearchResultDto)obj).Id,
            Setter = static (obj, value) => __set_EntitySearchResultDto_Id((EntitySearchResultDto)obj, value),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(EntitySearchResultDto).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), System.Type.EmptyTypes, null),
        };

        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info13 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EntitySearchResultDto),
            Converter = null,
            Getter = (static obj => ((EntitySearchResultDto)obj).FileAs),
            Setter = (static (obj, value) => __set_EntitySearchResultDto_FileAs((EntitySearchResultDto)obj, value)),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "FileAs",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(EntitySearchResultDto).GetProperty("FileAs", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null),
        };

        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info13);
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info14 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EntitySearchResultDto),
            Converter = null,
            Getter = (static obj => ((EntitySearchResultDto)obj).Name),
            Setter = (static (obj, value) => __set_EntitySearchResultDto_Name((EntitySearchResultDto)obj, value)),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(EntitySearchResultDto).GetProperty("Name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null),
        };

        properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info14);
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string[]> info15 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EntitySearchResultDto),
            Converter = null,
            Getter = (static obj => ((EntitySearchResultDto)obj).Matches),
            Setter = (static (obj, value) => __set_EntitySearchResultDto_Matches((EntitySearchResultDto)obj, value)),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Matches",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(EntitySearchResultDto).GetProperty("Matches", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string[]), System.Type.EmptyTypes, null),
        };

        properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info15);
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info17 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EntitySearchResultDto),
            Converter = null,
            Getter = (static obj => ((EntitySearchResultDto)obj).IsInactive),
            Setter = (static (obj, value) => __set_EntitySearchResultDto_IsInactive((EntitySearchResultDto)obj, value)),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsInactive",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(EntitySearchResultDto).GetProperty("IsInactive", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), System.Type.EmptyTypes, null),
        };

        properties[4] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info17);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string[]> info19 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EntitySearchResultDto),
            Converter = null,
            Getter = (static obj => ((EntitySearchResultDto)obj).NameMatches),
            Setter = (static (obj, value) => __set_EntitySearchResultDto_NameMatches((EntitySearchResultDto)obj, value)),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "NameMatches",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(EntitySearchResultDto).GetProperty("NameMatches", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string[]), System.Type.EmptyTypes, null),
        };

        properties[5] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info19);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info22 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EntitySearchResultDto),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "InactiveTag",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(EntitySearchResultDto).GetProperty("InactiveTag", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null),
        };

        properties[6] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info22);
        properties[6].IsGetNullable = false;

        return properties;
    }

    /// <summary>
    /// The EntitySearchResultDtoSerializeHandler.
    /// </summary>
    /// <param name="writer">The writer<see cref="System.Text.Json.Utf8JsonWriter"/>.</param>
    /// <param name="value">The value<see cref="EntitySearchResultDto"/>.</param>
    private void EntitySearchResultDtoSerializeHandler(System.Text.Json.Utf8JsonWriter writer, EntitySearchResultDto? value)
    {
        if ((object?)value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_id, value.Id);
        writer.WriteString(PropName_fileAs, value.FileAs);
        writer.WriteString(PropName_name, value.Name);
        writer.WritePropertyName(PropName_matches);
        StringArraySerializeHandler(writer, value.Matches);
        writer.WriteBoolean(PropName_isInactive, value.IsInactive);
        writer.WritePropertyName(PropName_nameMatches);
        StringArraySerializeHandler(writer, value.NameMatches);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Gets the constructor parameters of the search result.
    /// </summary>
    /// <returns>The <see cref="System.Text.Json.Serialization.Metadata.JsonParameterInfoValues"/> array.</returns>
    private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] EntitySearchResultDtoCtorParamInit()
    {
        return
        [
            new()
            {
                Name = "Id",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new()
            {
                Name = "FileAs",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new()
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new()
            {
                Name = "Matches",
                ParameterType = typeof(string[]),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        ];
    }

    /// <summary>
    /// Gets the SettingEditorTypeEnum.
    /// </summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<SettingEditorTypeEnum> SettingEditorTypeEnum => _SettingEditorTypeEnum ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<SettingEditorTypeEnum>)Options.GetTypeInfo(typeof(SettingEditorTypeEnum));

    /// <summary>
    /// The create setting editor type enum.
    /// </summary>
    /// <param name="options">The options<see cref="System.Text.Json.JsonSerializerOptions"/>.</param>
    /// <returns>The <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/>.</returns>
    private System.Text.Json.Serialization.Metadata.JsonTypeInfo<SettingEditorTypeEnum> Create_SettingEditorTypeEnum(System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<SettingEditorTypeEnum>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<SettingEditorTypeEnum> objectInfo)) objectInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<SettingEditorTypeEnum>(options, System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<SettingEditorTypeEnum>(options));

        objectInfo.OriginatingResolver = this;
        return objectInfo;
    }

    /// <summary>
    /// Gets the SettingScopeEnum.
    /// </summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<SettingScopeEnum> SettingScopeEnum => _SettingScopeEnum ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<SettingScopeEnum>)Options.GetTypeInfo(typeof(SettingScopeEnum));

    /// <summary>
    /// The create setting scope enum.
    /// </summary>
    /// <param name="options">The options<see cref="System.Text.Json.JsonSerializerOptions"/>.</param>
    /// <returns>The <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/>.</returns>
    private System.Text.Json.Serialization.Metadata.JsonTypeInfo<SettingScopeEnum> Create_SettingScopeEnum(System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<SettingScopeEnum>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<SettingScopeEnum> objectInfo)) objectInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<SettingScopeEnum>(options, System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<SettingScopeEnum>(options));

        objectInfo.OriginatingResolver = this;
        return objectInfo;
    }

    /// <summary>
    /// Gets the SaveSettingValueRequestDto.
    /// </summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<SaveSettingValueRequestDto> SaveSettingValueRequestDto => _SaveSettingValueRequestDto ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<SaveSettingValueRequestDto>)Options.GetTypeInfo(typeof(SaveSettingValueRequestDto));
}
