/*
 * Supplies System.Text.Json metadata for three Capabilities types: a two-string option object, an
 * enum, and a variant object. Each Create_ method first defers to any converter registered on the
 * options; otherwise it builds metadata from static lambdas instead of reflection. The public
 * properties read metadata through Options.GetTypeInfo and cache the result in a backing field on
 * first access. Every Create_ method ends by setting OriginatingResolver to this context, so the
 * options can tie the metadata back to the resolver that produced it.
 */
#pragma warning disable 1591

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Ai;
    using global::Galtaro.Data.Dto.Capabilities;
    using global::Galtaro.Data.Dto.ESignature;
    using global::Galtaro.Data.Dto.Sandbox;
    using global::Galtaro.Data.Dto.Security;
    using global::Galtaro.Data.Dto.TenantAdmin;
    using global::Galtaro.Data.Dto.Taxes;

    public partial class TenantAdminJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto> Create_CapabilityFieldOptionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter for this type registered on the options takes precedence over the object
            // metadata built below; in that case jsonTypeInfo already wraps that converter and the
            // whole block is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto> jsonTypeInfo))
            {
                // Deserialization calls the parameterless constructor and then sets properties
                // through setters, because no constructor-parameter metadata is supplied.
                // PropertyMetadataInitializer is a lambda, so the property array is built only
                // when the serializer first needs it, not when this method runs.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CapabilityFieldOptionDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                    SerializeHandler = CapabilityFieldOptionDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto>(options, objectInfo);
                // A null here leaves no number-handling override on the type, so the
                // NumberHandling setting on the options applies instead.
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs on both branches, so metadata that wraps a custom converter is also tagged
            // with this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds one JsonPropertyInfo per serialized member, Id at index 0 and Name at index 1.
        /// The array size must match the number of entries filled in, or a null slot would be left
        /// in the array.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CapabilityFieldOptionDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // JsonPropertyName is null, so the JSON name comes from PropertyName together with
                // any naming policy on the options. The getter and setter cast obj directly, so
                // they rely on the serializer passing only instances of this type.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // These flags mark Id as non-nullable for reading and writing. The serializer acts on
            // them only when the options are set to respect nullable annotations; otherwise a null
            // Id is still written and read.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // Name carries the same non-nullable flags as Id, with the same dependence on the
            // options.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Writes the object straight to the writer without walking the property metadata. The
        /// serializer can use this path in place of the metadata built above, so a property added
        /// to the metadata must also be written here, or the two paths will produce different JSON.
        /// </summary>
        private void CapabilityFieldOptionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Capabilities.CapabilityFieldOptionDto value)
        {
            // A null instance becomes a JSON null, not an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            {
                // The properties are written in a fixed order, Id then Name, using the property
                // names held in PropName_id and PropName_name. Utf8JsonWriter.WriteString writes
                // JSON null when the string value is null, so a null Id or Name still produces its
                // key.
                writer.WriteString(PropName_id, value.Id);
                writer.WriteString(PropName_name, value.Name);
            }

            writer.WriteEndObject();
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldType> CapabilityFieldType
        {
            // The ??= caches the first lookup in _CapabilityFieldType. Two threads reading at the
            // same time may both call GetTypeInfo, and the later assignment wins. Both results
            // describe the same type, so callers see equivalent metadata either way.
            get => _CapabilityFieldType ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldType>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityFieldType));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldType> Create_CapabilityFieldType(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldType>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldType> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldType>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Capabilities.CapabilityFieldType>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto> CapabilityVariantDto
        {
            // Follows the same lazy-cache pattern as CapabilityFieldType, storing the first result
            // in _CapabilityVariantDto.
            get => _CapabilityVariantDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto> Create_CapabilityVariantDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto> jsonTypeInfo))
            {
                // Follows the same shape as the CapabilityFieldOptionDto metadata: parameterless
                // construction, lazily built property metadata from CapabilityVariantDtoPropInit,
                // a direct serialize handler, and default polymorphism options with no derived
                // types declared.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CapabilityVariantDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                    SerializeHandler = CapabilityVariantDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityVariantDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // The metadata is tagged with this context whether it came from a runtime converter or
            // from the object metadata built above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
