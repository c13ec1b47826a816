/*
 * Supplies System.Text.Json metadata for two entity types, CurrentEntityDto and CustomerCardDto,
 * as part of EntityJsonContext. Each Create_ method first asks
 * TryGetTypeInfoForRuntimeCustomConverter whether the options carry a converter for the type. Only
 * if none is found does it build object metadata from a creator, a property initializer and a
 * serialize handler. Reading CurrentEntityDto goes through its (Id, FileAs) constructor, and
 * CompanyIds is then assigned through a setter reached by UnsafeAccessor. Writing uses a handler
 * that emits fixed property names without going through the per-property metadata.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Search;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Api.Client.Serialization
{
    public partial class EntityJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Cache for the CustomerCardDto property; it stays null until that getter is first read.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerCardDto>? _CustomerCardDto;
        /// <summary>
        /// UnsafeAccessor binds to the compiled set_Id method by name, so the setter lambdas below
        /// can assign Id even if its setter is not public. Renaming the property without updating
        /// Name makes the call fail at runtime rather than at compile time.
        /// </summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Id")]
        private static extern void __set_CurrentEntityDto_Id(global::Galtaro.Data.Dto.Entities.CurrentEntityDto obj, int value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_FileAs")]
        private static extern void __set_CurrentEntityDto_FileAs(global::Galtaro.Data.Dto.Entities.CurrentEntityDto obj, string value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_CompanyIds")]
        private static extern void __set_CurrentEntityDto_CompanyIds(global::Galtaro.Data.Dto.Entities.CurrentEntityDto obj, global::System.Int32[] value);

        /// <summary>
        /// Pre-encoded names used by CurrentEntityDtoSerializeHandler, so each write avoids
        /// encoding the name again. The handler writes these literal camel-case names, so changing
        /// a property's JSON name must be reflected here as well.
        /// </summary>
        private static readonly JsonEncodedText PropName_id = JsonEncodedText.Encode(@"id");
        private static readonly JsonEncodedText PropName_fileAs = JsonEncodedText.Encode(@"fileAs");
        private static readonly JsonEncodedText PropName_companyIds = JsonEncodedText.Encode(@"companyIds");
        /// <summary>
        /// Get-only and not filled lazily here, unlike CustomerCardDto below.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CurrentEntityDto> CurrentEntityDto { get; }
        private JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CurrentEntityDto> Create_CurrentEntityDto(JsonSerializerOptions options)
        {
            // A converter registered on the options takes precedence; in that case none of the
            // object metadata below is built, but the resolver is still stamped on the result.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CurrentEntityDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Entities.CurrentEntityDto> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Galtaro.Data.Dto.Entities.CurrentEntityDto((global::System.Int32)args[0], (global::System.String)args[1]),
                    PropertyMetadataInitializer = _ => CurrentEntityDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = CurrentEntityDtoCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CurrentEntityDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.String) }, modifiers: null),
                    SerializeHandler = CurrentEntityDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(options, objectInfo);
                // Null leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the source of the metadata, including when a runtime converter
            // supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] CurrentEntityDtoPropInit(JsonSerializerOptions options)
        {
            // Slots 0 to 2 hold Id, FileAs and CompanyIds in that order.
            var properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CurrentEntityDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CurrentEntityDto)obj).Id,
                Setter = static (obj, value) => __set_CurrentEntityDto_Id((global::Galtaro.Data.Dto.Entities.CurrentEntityDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CurrentEntityDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), modifiers: null),

            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);


            var info1 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CurrentEntityDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CurrentEntityDto)obj).FileAs,
                Setter = static (obj, value) => __set_CurrentEntityDto_FileAs((global::Galtaro.Data.Dto.Entities.CurrentEntityDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FileAs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CurrentEntityDto).GetProperty("FileAs", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), modifiers: null),

            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Marks FileAs as non-nullable for both reading and writing, which the serializer can
            // enforce when the options ask it to respect nullable annotations.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;


            var info2 = new JsonPropertyInfoValues<global::System.Int32[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CurrentEntityDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CurrentEntityDto)obj).CompanyIds,
                Setter = static (obj, value) => __set_CurrentEntityDto_CompanyIds((global::Galtaro.Data.Dto.Entities.CurrentEntityDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CompanyIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CurrentEntityDto).GetProperty("CompanyIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Int32[]), global::System.Array.Empty<global::System.Type>(), modifiers: null),

            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            // CompanyIds gets the same non-nullable marking as FileAs.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            return properties;
        }

        /// <summary>
        /// Fast write path: a null instance becomes JSON null, and otherwise the three properties
        /// are written in a fixed order. For example, Id 5, FileAs "Acme" and CompanyIds [1,2]
        /// produce {"id":5,"fileAs":"Acme","companyIds":[1,2]}.
        /// </summary>
        private void CurrentEntityDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.CurrentEntityDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_fileAs, value.FileAs);
            // The name is written here so that Int32ArraySerializeHandler only has to write the
            // array value that follows it.
            writer.WritePropertyName(PropName_companyIds);
            Int32ArraySerializeHandler(writer, value.CompanyIds);
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] CurrentEntityDtoCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Id",
                ParameterType = typeof(global::System.Int32),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
            new()
            {
                Name = "FileAs",
                ParameterType = typeof(global::System.String),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = false,
            },
        };

        public JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerCardDto> CustomerCardDto
        {
            // Resolves once through Options.GetTypeInfo, which routes back into this context's
            // resolver, and caches the result in _CustomerCardDto. The cast assumes the options
            // return metadata for exactly this type.
            get => _CustomerCardDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerCardDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto))!;
        }
        /// <summary>
        /// Unlike CurrentEntityDto, this type is read by calling its parameterless constructor and
        /// then setting properties, so no constructor parameter metadata is given.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerCardDto> Create_CustomerCardDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Entities.CustomerCardDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerCardDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Entities.CustomerCardDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Entities.CustomerCardDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CustomerCardDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = CustomerCardDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Entities.CustomerCardDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both paths, as for CurrentEntityDto.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
