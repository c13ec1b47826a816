/*
 * Supplies System.Text.Json metadata for the SettingTypeDto and SettingValueEntryDto settings
 * types as part of a JsonSerializerContext that also acts as an IJsonTypeInfoResolver. Each
 * Create_ method first defers to any custom converter registered in the options; otherwise it
 * builds object metadata from a parameterless creator, a lazily run property initializer and a
 * direct-write serialize handler. SettingTypeDtoPropInit describes the five SettingTypeDto
 * properties as getter/setter delegates for metadata-driven reading and writing.
 * SettingTypeDtoSerializeHandler writes the same five values straight to a Utf8JsonWriter,
 * skipping that metadata. The SettingValueEntryDto property caches the type info the options
 * resolve for that type.
 */
namespace Galtaro.Api.Client.Serialization;

using System.CodeDom.Compiler;
using SystemTextJsonSerialization = global::System.Text.Json.Serialization;
using SystemTextJsonSerializationMetadata = global::System.Text.Json.Serialization.Metadata;
using GaltaroDataDtoEntities = global::Galtaro.Data.Dto.Entities;
using GaltaroDataDtoSettings = global::Galtaro.Data.Dto.Settings;
using GaltaroDataDtoSettingsRequests = global::Galtaro.Data.Dto.Settings.Requests;

public partial class SettingJsonContext : SystemTextJsonSerialization.JsonSerializerContext, SystemTextJsonSerializationMetadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Builds the type info for SettingTypeDto against the given options; both branches end by
    /// stamping this context as the originating resolver, so converter-backed and metadata-backed
    /// results are treated alike by callers.
    /// </summary>
    private SystemTextJsonSerializationMetadata.JsonTypeInfo<GaltaroDataDtoSettings.SettingTypeDto> Create_SettingTypeDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        // A converter for SettingTypeDto registered at runtime in options takes precedence, and
        // then none of the object metadata below is built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<GaltaroDataDtoSettings.SettingTypeDto>(options, out SystemTextJsonSerializationMetadata.JsonTypeInfo<GaltaroDataDtoSettings.SettingTypeDto> jsonTypeInfo))
        {
            // No parameterized constructor is described, so deserialization creates the object
            // with the parameterless constructor and fills it through property setters. The empty
            // polymorphism options declare no derived types, and the constructor lookup by
            // reflection runs only if its attributes are requested.
            SystemTextJsonSerializationMetadata.JsonObjectInfoValues<GaltaroDataDtoSettings.SettingTypeDto> objectInfo = new SystemTextJsonSerializationMetadata.JsonObjectInfoValues<GaltaroDataDtoSettings.SettingTypeDto>
            {
                ObjectCreator = () => new GaltaroDataDtoSettings.SettingTypeDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = (_) => SettingTypeDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => ((global::System.Type)typeof(GaltaroDataDtoSettings.SettingTypeDto)).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = SettingTypeDtoSerializeHandler,
                PolymorphismOptions = new SystemTextJsonSerializationMetadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };

            // CreateObjectInfo takes the property initializer as a delegate, so
            // SettingTypeDtoPropInit runs only when the property list is first needed, not here.
            jsonTypeInfo = SystemTextJsonSerializationMetadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // A null value sets no per-type number handling, so the serializer's option-level
            // number handling applies to the numeric properties.
            jsonTypeInfo.NumberHandling = null;
        }

        // Records which resolver produced this metadata, for either branch, so it can be matched
        // back to this context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Returns one JsonPropertyInfo per serialized SettingTypeDto property; the array order is the
    /// order the metadata path writes them, which matches the order in
    /// SettingTypeDtoSerializeHandler.
    /// </summary>
    private static SystemTextJsonSerializationMetadata.JsonPropertyInfo[] SettingTypeDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // The length must equal the number of properties filled below, five, or an index would be
        // out of range or left null.
        SystemTextJsonSerializationMetadata.JsonPropertyInfo[] properties = new SystemTextJsonSerializationMetadata.JsonPropertyInfo[5];

        // PropertyName is the CLR name; with JsonPropertyName null, the JSON name comes from the
        // options' naming policy, if any, applied to it. The static getter and setter cast the
        // boxed object back to SettingTypeDto.
        SystemTextJsonSerializationMetadata.JsonPropertyInfoValues<int> Id = new SystemTextJsonSerializationMetadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(GaltaroDataDtoSettings.SettingTypeDto),
            Converter = null,
            Getter = static (obj) => ((GaltaroDataDtoSettings.SettingTypeDto)obj).Id,
            Setter = static (obj, value) => ((GaltaroDataDtoSettings.SettingTypeDto)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = () => ((global::System.Type)typeof(GaltaroDataDtoSettings.SettingTypeDto)).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[0] = SystemTextJsonSerializationMetadata.JsonMetadataServices.CreatePropertyInfo(options, Id);

        SystemTextJsonSerializationMetadata.JsonPropertyInfoValues<string> Name = new SystemTextJsonSerializationMetadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(GaltaroDataDtoSettings.SettingTypeDto),
            Converter = null,
            Getter = static (obj) => ((GaltaroDataDtoSettings.SettingTypeDto)obj).Name,
            Setter = static (obj, value) => ((GaltaroDataDtoSettings.SettingTypeDto)obj).Name = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = () => ((global::System.Type)typeof(GaltaroDataDtoSettings.SettingTypeDto)).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };

        // Name is declared non-nullable; when the options are set to respect nullable annotations,
        // writing or reading a null Name then fails instead of passing through.
        properties[1] = SystemTextJsonSerializationMetadata.JsonMetadataServices.CreatePropertyInfo(options, Name);
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        SystemTextJsonSerializationMetadata.JsonPropertyInfoValues<string> Description = new SystemTextJsonSerializationMetadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(GaltaroDataDtoSettings.SettingTypeDto),
            Converter = null,
            Getter = static (obj) => ((GaltaroDataDtoSettings.SettingTypeDto)obj).Description,
            Setter = static (obj, value) => ((GaltaroDataDtoSettings.SettingTypeDto)obj).Description = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Description",
            JsonPropertyName = null,
            AttributeProviderFactory = () => ((global::System.Type)typeof(GaltaroDataDtoSettings.SettingTypeDto)).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };

        // Description leaves both nullability flags at their defaults, so unlike Name a null
        // Description is accepted in both directions.
        properties[2] = SystemTextJsonSerializationMetadata.JsonMetadataServices.CreatePropertyInfo(options, Description);

        SystemTextJsonSerializationMetadata.JsonPropertyInfoValues<int> ParentId = new SystemTextJsonSerializationMetadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(GaltaroDataDtoSettings.SettingTypeDto),
            Converter = null,
            Getter = static (obj) => ((GaltaroDataDtoSettings.SettingTypeDto)obj).ParentId,
            Setter = static (obj, value) => ((GaltaroDataDtoSettings.SettingTypeDto)obj).ParentId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ParentId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => ((global::System.Type)typeof(GaltaroDataDtoSettings.SettingTypeDto)).GetProperty("ParentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[3] = SystemTextJsonSerializationMetadata.JsonMetadataServices.CreatePropertyInfo(options, ParentId);

        SystemTextJsonSerializationMetadata.JsonPropertyInfoValues<int> SettingCount = new SystemTextJsonSerializationMetadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(GaltaroDataDtoSettings.SettingTypeDto),
            Converter = null,
            Getter = static (obj) => ((GaltaroDataDtoSettings.SettingTypeDto)obj).SettingCount,
            Setter = static (obj, value) => ((GaltaroDataDtoSettings.SettingTypeDto)obj).SettingCount = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SettingCount",
            JsonPropertyName = null,
            AttributeProviderFactory = () => ((global::System.Type)typeof(GaltaroDataDtoSettings.SettingTypeDto)).GetProperty("SettingCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };

        // ParentId and SettingCount are plain ints, so they always serialize as numbers and never
        // as null.
        properties[4] = SystemTextJsonSerializationMetadata.JsonMetadataServices.CreatePropertyInfo(options, SettingCount);

        return properties;
    }

    /// <summary>
    /// Writes SettingTypeDto directly without consulting the property metadata, taking JSON names
    /// from the PropName_ fields; any change to the property list in SettingTypeDtoPropInit must be
    /// mirrored here to keep both paths in agreement.
    /// </summary>
    private void SettingTypeDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, GaltaroDataDtoSettings.SettingTypeDto value)
    {
        // A null instance becomes the JSON literal null rather than an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        // All five members are written unconditionally in a fixed order, for example Id 3, Name
        // "x", Description null, ParentId 0, SettingCount 2 yields an object with those five
        // entries, Description as null.
        writer.WriteStartObject();
        writer.WriteNumber(PropName_id, value.Id);
        writer.WriteString(PropName_name, value.Name);
        writer.WriteString(PropName_description, value.Description);
        writer.WriteNumber(PropName_parentId, value.ParentId);
        writer.WriteNumber(PropName_settingCount, value.SettingCount);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Exposes SettingValueEntryDto type info for callers that want strongly typed metadata, such
    /// as passing it to JsonSerializer overloads that take a JsonTypeInfo.
    /// </summary>
    public SystemTextJsonSerializationMetadata.JsonTypeInfo<GaltaroDataDtoSettings.SettingValueEntryDto> SettingValueEntryDto
    {
        get
        {
            // The first access asks Options to resolve the type and caches the result in the
            // backing field; later accesses return the cached instance. The cast holds because
            // resolution for SettingValueEntryDto yields a JsonTypeInfo of that type. Concurrent
            // first accesses are not locked, so they can each run the lookup before one result
            // stays in the field.
            return _SettingValueEntryDto ?? (_SettingValueEntryDto = (SystemTextJsonSerializationMetadata.JsonTypeInfo<GaltaroDataDtoSettings.SettingValueEntryDto>)Options.GetTypeInfo(typeof(GaltaroDataDtoSettings.SettingValueEntryDto)));
        }
    }

    /// <summary>
    /// Same construction as Create_SettingTypeDto, here for SettingValueEntryDto with its own
    /// property initializer and serialize handler.
    /// </summary>
    private SystemTextJsonSerializationMetadata.JsonTypeInfo<GaltaroDataDtoSettings.SettingValueEntryDto> Create_SettingValueEntryDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        // A runtime converter for SettingValueEntryDto in options replaces the metadata built
        // below, leaving only the resolver stamp applied.
        if (!TryGetTypeInfoForRuntimeCustomConverter<GaltaroDataDtoSettings.SettingValueEntryDto>(options, out SystemTextJsonSerializationMetadata.JsonTypeInfo<GaltaroDataDtoSettings.SettingValueEntryDto> jsonTypeInfo))
        {
            SystemTextJsonSerializationMetadata.JsonObjectInfoValues<GaltaroDataDtoSettings.SettingValueEntryDto> objectInfo = new SystemTextJsonSerializationMetadata.JsonObjectInfoValues<GaltaroDataDtoSettings.SettingValueEntryDto>
            {
                ObjectCreator = () => new GaltaroDataDtoSettings.SettingValueEntryDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = (_) => SettingValueEntryDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => ((global::System.Type)typeof(GaltaroDataDtoSettings.SettingValueEntryDto)).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = SettingValueEntryDtoSerializeHandler,
                PolymorphismOptions = new SystemTextJsonSerializationMetadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };

            jsonTypeInfo = SystemTextJsonSerializationMetadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // Clearing per-type number handling leaves the options' setting in force for this
            // type.
            jsonTypeInfo.NumberHandling = null;
        }

        // Marks this context as the source of the returned info regardless of which branch
        // produced it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
