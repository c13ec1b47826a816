/*
 * Supplies System.Text.Json metadata and direct writers for the settings DTOs, covering editor
 * configuration, selectable options and per-scope values. Each public JsonTypeInfo property
 * resolves its type once through Options.GetTypeInfo and caches the result in a backing field. The
 * Create_ methods build object metadata from a parameterless constructor, a lazily built property
 * array and a serialize handler, unless a runtime custom converter for the type is registered. The
 * serialize handlers write each object straight to a Utf8JsonWriter using cached camelCase
 * property names. Nested DTOs go through sibling handlers, and enums and nullable values go
 * through JsonSerializer.Serialize with their own type infos.
 */
#nullable enable
#pragma warning disable CS0109

using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Settings.DataSources;
using Galtaro.Data.Dto.Settings.Requests;

namespace Galtaro.Api.Client.Serialization;

// GenerationMode Default produces both property metadata (used for reading) and the fast-path
// SerializeHandler writers below (used for writing). CamelCase turns a property such as EditorType
// into "editorType" wherever no explicit JSON name is given. Compact output. Most DTOs are
// registered both alone and as a List so either shape can be sent or received, for example a
// single SaveSettingValueRequestDto or a batch of them.
[System.Text.Json.Serialization.JsonSourceGenerationOptions(GenerationMode = System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Entities.EntitySearchResultDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Settings.SettingTypeDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Settings.SettingTypeDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Settings.SettingDefinitionDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Settings.SettingDefinitionDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Settings.SettingEditorConfigDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Settings.SettingOptionDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Settings.SettingOptionDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Settings.SettingScopeValuesDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Settings.SettingValueEntryDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Settings.SettingValueEntryDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Settings.Requests.SaveSettingValueRequestDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Settings.Requests.SaveSettingValueRequestDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Settings.Requests.SaveSettingValuesRequestDto))]
[global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
public partial class SettingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    // Writes a null DTO as a JSON null instead of an empty object. Otherwise it emits every member
    // in a fixed order without omitting defaults. For example, MaxLength 0 is still written as
    // "maxLength":0, and IsMasked false as "isMasked":false. Enums and nullable values are
    // delegated to their type infos. The options list is handed to the list writer so it nests
    // inline within this object.
    private void SettingEditorConfigDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Settings.SettingEditorConfigDto? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        // The name is written separately because the value comes from JsonSerializer.Serialize
        // with the enum type info, which honours whatever converter is configured for
        // SettingEditorTypeEnum, such as a string or numeric form.
        writer.WritePropertyName(PropName_editorType);
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.EditorType, SettingEditorTypeEnum);
        writer.WriteString(PropName_editorName, value.EditorName);
        writer.WriteNumber(PropName_maxLength, value.MaxLength);
        writer.WriteBoolean(PropName_isMasked, value.IsMasked);
        // Nullable decimals and dates go through their Nullable type infos, so a missing bound is
        // written as "minValue":null and never dropped. A present bound such as 5.5 is written as
        // 5.5.
        writer.WritePropertyName(PropName_minValue);
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.MinValue, NullableDecimal);
        writer.WritePropertyName(PropName_maxValue);
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.MaxValue, NullableDecimal);
        writer.WritePropertyName(PropName_minDate);
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.MinDate, NullableDateTimeOffset);
        writer.WritePropertyName(PropName_maxDate);
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.MaxDate, NullableDateTimeOffset);
        // WriteString writes a JSON null when the string is null, so an unset format still appears
        // as "displayFormat":null.
        writer.WriteString(PropName_displayFormat, value.DisplayFormat);
        writer.WriteString(PropName_editFormat, value.EditFormat);
        writer.WriteBoolean(PropName_allowMultipleValues, value.AllowMultipleValues);
        writer.WriteBoolean(PropName_isNullable, value.IsNullable);
        writer.WritePropertyName(PropName_options);
        // The property name is written first because the list writer emits only the array value
        // (or null) into the open property slot.
        ListSettingOptionDtoSerializeHandler(writer, value.Options);
        writer.WriteNumber(PropName_dataSourceId, value.DataSourceId);
        writer.WriteBoolean(PropName_optionsUnavailable, value.OptionsUnavailable);
        writer.WriteString(PropName_optionsUnavailableReason, value.OptionsUnavailableReason);
        writer.WriteEndObject();
    }

    // Lazily resolves the SettingOptionDto metadata on first access and stores it in the backing
    // field with ??=. Later reads return the same instance. The double cast through object is
    // needed because GetTypeInfo returns the non-generic JsonTypeInfo.
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingOptionDto> SettingOptionDto
        => _SettingOptionDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingOptionDto>)(object)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Settings.SettingOptionDto));

    // Prefers metadata from a custom converter registered at runtime in the options for
    // SettingOptionDto. Only when there is none does it build object metadata here. In both cases
    // this context is stamped as the originating resolver before the result is returned.
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingOptionDto> Create_SettingOptionDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Settings.SettingOptionDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingOptionDto> jsonTypeInfo))
        {
            // Deserialization instantiates through the public parameterless constructor, and no
            // constructor parameters are bound. Property metadata is built only when first
            // requested, via SettingOptionDtoPropInit. Serialization uses the direct writer below.
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Settings.SettingOptionDto> objectInfo = new()
            {
                ObjectCreator = static () => new global::Galtaro.Data.Dto.Settings.SettingOptionDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => SettingOptionDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingOptionDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                SerializeHandler = SettingOptionDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Settings.SettingOptionDto>(options, objectInfo);
            // Null number handling leaves number reading and writing to whatever the serializer
            // options specify.
            jsonTypeInfo.NumberHandling = null;
        }
        // Records that this context produced the metadata, including when it came from a runtime
        // converter.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    // Builds the two string properties, Value then Name, in the same order the writer uses. With
    // JsonPropertyName left null, the camelCase policy maps them to "value" and "name".
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SettingOptionDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // The array length must match the number of property infos filled in below. Here that is
        // two.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info0 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Settings.SettingOptionDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Settings.SettingOptionDto)obj).Value,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Settings.SettingOptionDto)obj).Value = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Value",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingOptionDto).GetProperty("Value", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)
        };
        // Marking both directions as non-nullable means that, when the options enforce nullable
        // annotations, reading "value":null or writing a null Value is rejected instead of
        // silently passing through.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info1 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Settings.SettingOptionDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Settings.SettingOptionDto)obj).Name,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Settings.SettingOptionDto)obj).Name = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingOptionDto).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)
        };
        // Name receives the same non-nullable flags as Value.
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        return properties;
    }

    // Emits {"value":...,"name":...}, or a bare null for a null option. A null string inside a
    // non-null option is still written as a JSON null here.
    private void SettingOptionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Settings.SettingOptionDto? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteString(PropName_value, value.Value);
        writer.WriteString(PropName_name, value.Name);
        writer.WriteEndObject();
    }

    // Cached lazily in the same way as SettingOptionDto and reused for every later access.
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto> SettingScopeValuesDto
        => _SettingScopeValuesDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto>)(object)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto));

    // Follows the same steps as Create_SettingOptionDto: a runtime converter takes precedence,
    // otherwise object metadata is built from the parameterless constructor. The originating
    // resolver is always set to this context.
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto> Create_SettingScopeValuesDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto> objectInfo = new()
            {
                ObjectCreator = static () => new global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => SettingScopeValuesDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                SerializeHandler = SettingScopeValuesDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    // Describes six properties: SettingId, Environment, Companies, Users, EffectiveValue and
    // EffectiveScope. Only the Companies and Users lists get the non-nullable get and set flags.
    // The other reference-typed properties, Environment and EffectiveValue, carry no such flag, so
    // a JSON null is accepted for them.
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SettingScopeValuesDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Six slots, one per property info assigned below, indexed 0 to 5.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info0 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).SettingId,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).SettingId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SettingId",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto).GetProperty("SettingId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)
        };
        // SettingId is an int, so it cannot be null and needs no nullability flags.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Settings.SettingValueEntryDto> info1 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).Environment,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).Environment = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Environment",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto).GetProperty("Environment", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.Settings.SettingValueEntryDto), global::System.Type.EmptyTypes, null)
        };
        // No nullability flags are set for Environment, so "environment":null is read as a null
        // entry even when annotations are enforced.
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Settings.SettingValueEntryDto>> info2 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).Companies,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).Companies = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Companies",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto).GetProperty("Companies", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Settings.SettingValueEntryDto>), global::System.Type.EmptyTypes, null)
        };
        // Companies and Users are flagged non-nullable, so with enforced annotations
        // "companies":null fails instead of producing a null list.
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Settings.SettingValueEntryDto>> info3 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).Users,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).Users = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Users",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto).GetProperty("Users", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Settings.SettingValueEntryDto>), global::System.Type.EmptyTypes, null)
        };
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info4 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).EffectiveValue,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).EffectiveValue = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "EffectiveValue",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto).GetProperty("EffectiveValue", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)
        };
        // EffectiveValue has no nullability flags, so a null effective value is allowed in both
        // directions.
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Settings.Enums.SettingScopeEnum> info5 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).EffectiveScope,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto)obj).EffectiveScope = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "EffectiveScope",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto).GetProperty("EffectiveScope", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.Settings.Enums.SettingScopeEnum), global::System.Type.EmptyTypes, null)
        };
        // The enum property uses the default converter resolution from the options, because
        // Converter is null.
        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
        return properties;
    }

    // Writes a null DTO as JSON null. Otherwise it writes the six members in declaration order.
    // Environment is nested through the single-entry writer, Companies and Users through the list
    // writer, and EffectiveScope through the SettingScopeEnum type info.
    private void SettingScopeValuesDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Settings.SettingScopeValuesDto? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        // Written unconditionally, so a default SettingId of 0 appears as "settingId":0.
        writer.WriteNumber(PropName_settingId, value.SettingId);
        writer.WritePropertyName(PropName_environment);
        // The property name was written on the line above, so the entry writer emits only the
        // object or null value.
        SettingValueEntryDtoSerializeHandler(writer, value.Environment);
        writer.WritePropertyName(PropName_companies);
        ListSettingValueEntryDtoSerializeHandler(writer, value.Companies);
        writer.WritePropertyName(PropName_users);
        ListSettingValueEntryDtoSerializeHandler(writer, value.Users);
        // A null EffectiveValue is written as "effectiveValue":null, not omitted.
        writer.WriteString(PropName_effectiveValue, value.EffectiveValue);
        writer.WritePropertyName(PropName_effectiveScope);
        // Serializing through the enum's type info keeps its representation consistent with any
        // other place this enum is written by the context.
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.EffectiveScope, SettingScopeEnum);
        writer.WriteEndObject();
    }

    // Lazily resolved and cached, like the other type info properties. SettingTypeDto is also
    // registered as a List, so that form resolves through its own metadata.
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingTypeDto> SettingTypeDto
        => _SettingTypeDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Settings.SettingTypeDto>)(object)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Settings.SettingTypeDto));
}
