/*
 * Describes SettingDefinitionDto to System.Text.Json and adds a direct writer for it. It also
 * caches the type info for SettingEditorConfigDto, which that writer's nested Editor value relies
 * on. Create_SettingDefinitionDto first defers to any converter registered in the options.
 * Otherwise it builds object metadata from three parts: a parameterless creator, the
 * SettingDefinitionDtoPropInit property list, and SettingDefinitionDtoSerializeHandler. The
 * property list and the handler both cover the same 13 properties in the same order, so a property
 * added to or removed from one must be matched in the other.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Settings.Enums;
using Galtaro.Data.Dto.Settings.Requests;

namespace Galtaro.Api.Client.Serialization
{
    #pragma warning disable
    public partial class SettingJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Returns the type info for SettingDefinitionDto under the given options, marked as
        /// produced by this context so the serializer can tell which resolver it came from.
        /// </summary>
        private JsonTypeInfo<SettingDefinitionDto> Create_SettingDefinitionDto(JsonSerializerOptions options)
        {
            // When the options carry a custom converter that handles SettingDefinitionDto, the
            // helper returns type info built around that converter, and the object metadata below
            // is skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<SettingDefinitionDto>(options, out JsonTypeInfo<SettingDefinitionDto> stjGenTypeInfo))
            {
                // Object metadata: the DTO must have a parameterless constructor, because
                // ObjectCreator calls it before the property setters fill it in on
                // deserialization. The properties are only built when the initializer lambda runs,
                // and it reuses the captured options. SerializeHandler offers the serializer a
                // direct write path that bypasses the per-property metadata.
                var objectInfo = new JsonObjectInfoValues<SettingDefinitionDto>
                {
                    ObjectCreator = static () => new SettingDefinitionDto(),
                    PropertyMetadataInitializer = _ => SettingDefinitionDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetConstructor(
                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                        null,
                        System.Array.Empty<Type>(),
                        null),
                    SerializeHandler = SettingDefinitionDtoSerializeHandler
                };
                // Combines the object values with the options into the finished type info;
                // property metadata is still pending until the initializer runs.
                stjGenTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options specify
                // instead of overriding it for this type.
                stjGenTypeInfo.NumberHandling = null;
            }
            // Set on both paths, so type info taken from a runtime converter is also attributed to
            // this context.
            stjGenTypeInfo.OriginatingResolver = this;
            return stjGenTypeInfo;
        }

        /// <summary>
        /// Builds one JsonPropertyInfo per serialized DTO property, in a fixed order. The slot
        /// index matches the write order in SettingDefinitionDtoSerializeHandler: Id is 0 and
        /// ReadOnlyReason is 12.
        /// </summary>
        private static JsonPropertyInfo[] SettingDefinitionDtoPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of property blocks below; adding a property
            // without growing it throws IndexOutOfRangeException at the new index.
            var targetProperties = new JsonPropertyInfo[13];

            // Each property block follows this pattern. The getter and setter cast the boxed
            // object to the DTO. A null Converter means the converter is resolved from the options
            // by the property type. A null JsonPropertyName means the JSON name comes from
            // PropertyName after any naming policy in the options is applied.
            var idInfo = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).Id,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("Id",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(int),
                    System.Array.Empty<Type>(),
                    null)
            };
            // Id is a non-nullable int, so it needs no nullability flags.
            targetProperties[0] = JsonMetadataServices.CreatePropertyInfo(options, idInfo);

            var nameInfo = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).Name,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("Name",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(string),
                    System.Array.Empty<Type>(),
                    null)
            };
            targetProperties[1] = JsonMetadataServices.CreatePropertyInfo(options, nameInfo);
            // Both flags declare Name non-nullable. When the options respect nullable annotations,
            // writing or reading a null Name then throws; otherwise the flags have no effect.
            targetProperties[1].IsGetNullable = false;
            targetProperties[1].IsSetNullable = false;

            var displayNameInfo = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).DisplayName,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).DisplayName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DisplayName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("DisplayName",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(string),
                    System.Array.Empty<Type>(),
                    null)
            };
            targetProperties[2] = JsonMetadataServices.CreatePropertyInfo(options, displayNameInfo);
            targetProperties[2].IsGetNullable = false;
            targetProperties[2].IsSetNullable = false;

            var descriptionInfo = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).Description,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).Description = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("Description",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(string),
                    System.Array.Empty<Type>(),
                    null)
            };
            // Description gets no nullability flags, so a null value passes through in both
            // directions.
            targetProperties[3] = JsonMetadataServices.CreatePropertyInfo(options, descriptionInfo);

            // SettingTypeId is a plain int like Id. It sits beside SettingTypeName, and the two
            // are written in that order.
            var settingTypeIdInfo = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).SettingTypeId,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).SettingTypeId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SettingTypeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("SettingTypeId",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(int),
                    System.Array.Empty<Type>(),
                    null)
            };
            targetProperties[4] = JsonMetadataServices.CreatePropertyInfo(options, settingTypeIdInfo);

            var settingTypeNameInfo = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).SettingTypeName,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).SettingTypeName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SettingTypeName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("SettingTypeName",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(string),
                    System.Array.Empty<Type>(),
                    null)
            };
            targetProperties[5] = JsonMetadataServices.CreatePropertyInfo(options, settingTypeNameInfo);
            // SettingTypeName is marked non-nullable in the same way as Name and DisplayName.
            targetProperties[5].IsGetNullable = false;
            targetProperties[5].IsSetNullable = false;

            // Scope is an enum whose converter comes from the options. A converter registered for
            // enums therefore decides whether the value appears as a number or as text.
            var scopeInfo = new JsonPropertyInfoValues<SettingScopeEnum>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).Scope,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).Scope = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Scope",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("Scope",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(SettingScopeEnum),
                    System.Array.Empty<Type>(),
                    null)
            };
            // The explicit type argument only names the generic parameter that the compiler would
            // otherwise infer from scopeInfo; it changes nothing.
            targetProperties[6] = JsonMetadataServices.CreatePropertyInfo<SettingScopeEnum>(options, scopeInfo);

            var defaultValueInfo = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).DefaultValue,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).DefaultValue = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DefaultValue",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("DefaultValue",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(string),
                    System.Array.Empty<Type>(),
                    null)
            };
            // DefaultValue, like Description and ReadOnlyReason, carries no nullability flags and
            // may be null.
            targetProperties[7] = JsonMetadataServices.CreatePropertyInfo(options, defaultValueInfo);

            var isSensitiveInfo = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).IsSensitive,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).IsSensitive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSensitive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("IsSensitive",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(bool),
                    System.Array.Empty<Type>(),
                    null)
            };
            // IsSensitive is a bool written as JSON true or false with no further handling.
            targetProperties[8] = JsonMetadataServices.CreatePropertyInfo<bool>(options, isSensitiveInfo);

            // Editor holds a nested object; its own property metadata is resolved through the
            // options for SettingEditorConfigDto.
            var editorInfo = new JsonPropertyInfoValues<SettingEditorConfigDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).Editor,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).Editor = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Editor",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("Editor",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(SettingEditorConfigDto),
                    System.Array.Empty<Type>(),
                    null)
            };
            targetProperties[9] = JsonMetadataServices.CreatePropertyInfo(options, editorInfo);
            // The nested Editor object is declared non-nullable, so the nullable-annotation check
            // applies to it just as it does to the strings.
            targetProperties[9].IsGetNullable = false;
            targetProperties[9].IsSetNullable = false;

            var sourceInfo = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).Source,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).Source = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Source",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("Source",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(string),
                    System.Array.Empty<Type>(),
                    null)
            };
            targetProperties[10] = JsonMetadataServices.CreatePropertyInfo(options, sourceInfo);
            // Source is the last of the five members marked non-nullable, after Name, DisplayName,
            // SettingTypeName and Editor.
            targetProperties[10].IsGetNullable = false;
            targetProperties[10].IsSetNullable = false;

            var isEditableInfo = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).IsEditable,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).IsEditable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsEditable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("IsEditable",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(bool),
                    System.Array.Empty<Type>(),
                    null)
            };
            // IsEditable sits in slot 11 and is written just before ReadOnlyReason by the handler.
            targetProperties[11] = JsonMetadataServices.CreatePropertyInfo<bool>(options, isEditableInfo);

            var readOnlyReasonInfo = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SettingDefinitionDto),
                Converter = null,
                Getter = static obj => ((SettingDefinitionDto)obj).ReadOnlyReason,
                Setter = static (obj, value) => ((SettingDefinitionDto)obj).ReadOnlyReason = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReadOnlyReason",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SettingDefinitionDto).GetProperty("ReadOnlyReason",
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null,
                    typeof(string),
                    System.Array.Empty<Type>(),
                    null)
            };
            // ReadOnlyReason fills the last slot, index 12, which completes the 13 entries that
            // the array size requires.
            targetProperties[12] = JsonMetadataServices.CreatePropertyInfo<string>(options, readOnlyReasonInfo);
            return targetProperties;
        }

        /// <summary>
        /// The direct write path writes all 13 properties unconditionally and in a fixed order. The
        /// property metadata above still drives deserialization.
        /// </summary>
        private void SettingDefinitionDtoSerializeHandler(Utf8JsonWriter writer, SettingDefinitionDto? value)
        {
            // A null DTO produces the JSON literal null instead of an object, so nothing further
            // is written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // The names come from the PropName_ values rather than from the metadata, so renaming
            // a property means changing its PropName_ entry too.
            writer.WriteNumber(PropName_id, value.Id);
            // For a null string, WriteString writes a JSON null for the property rather than
            // skipping it. The same holds for the other string properties below.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_displayName, value.DisplayName);
            writer.WriteString(PropName_description, value.Description);
            writer.WriteNumber(PropName_settingTypeId, value.SettingTypeId);
            writer.WriteString(PropName_settingTypeName, value.SettingTypeName);
            // The name is written separately because the value goes through the serializer instead
            // of a single writer call.
            writer.WritePropertyName(PropName_scope);
            // Scope is passed to the context's SettingScopeEnum type info, so the enum is written
            // by the converter chosen for it in the options and does not always come out as a
            // plain number.
            JsonSerializer.Serialize(writer, value.Scope, SettingScopeEnum);
            writer.WriteString(PropName_defaultValue, value.DefaultValue);
            writer.WriteBoolean(PropName_isSensitive, value.IsSensitive);
            // The property name comes first so that the nested handler can write its value, either
            // an object or null, directly after it.
            writer.WritePropertyName(PropName_editor);
            // Calling the nested handler directly keeps Editor on the direct write path. Changes
            // in SettingEditorConfigDto's shape must therefore be reflected there as well.
            SettingEditorConfigDtoSerializeHandler(writer, value.Editor);
            writer.WriteString(PropName_source, value.Source);
            writer.WriteBoolean(PropName_isEditable, value.IsEditable);
            writer.WriteString(PropName_readOnlyReason, value.ReadOnlyReason);
            // Closes the object opened at WriteStartObject; the two calls must stay paired on
            // every non-null path.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Type info for SettingEditorConfigDto, resolved once from the options and cached in a
        /// field.
        /// </summary>
        public JsonTypeInfo<SettingEditorConfigDto> SettingEditorConfigDto
        {
            // The first access asks the options for the type info and casts it to the typed form;
            // later accesses return the cached field. If two threads read it at once, both may
            // resolve it, and the later assignment is the one kept.
            get => _SettingEditorConfigDto ?? (_SettingEditorConfigDto = (JsonTypeInfo<SettingEditorConfigDto>)Options.GetTypeInfo(typeof(SettingEditorConfigDto)));
        }
    }
}
