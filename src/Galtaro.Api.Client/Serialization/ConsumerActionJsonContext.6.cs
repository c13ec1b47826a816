/*
 * Supplies System.Text.Json metadata and direct write paths for OptInModelDto,
 * OptInUpdateRequestDto and EntityAddressDto as part of the ConsumerActionJsonContext serializer
 * context. A public JsonTypeInfo property lazily fetches a type's metadata through Options. A
 * Create_ method builds that metadata unless the options carry a custom converter. A PropInit
 * method lists typed getters, setters and nullability per property, and a SerializeHandler writes
 * an instance straight to a Utf8JsonWriter, handing list and company members to other handlers on
 * the same context. The listed warnings are silenced for the file and restored at its end.
 */
#pragma warning disable 162, 219, 618
#pragma warning disable 414, 649, 1574, 1591, 8073
#pragma warning disable SYSLIB1104

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Linq;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.ConsumerActions.Models;
    using global::Galtaro.Data.Dto.Entities;

    public partial class ConsumerActionJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds the OptInModelDto property descriptors in the order EntityId, ConsumerName,
        /// Contacts, Company. Each pairs a cast-based getter with a setter routed through a __set_
        /// helper, and CreatePropertyInfo binds it to the passed options. The array length of 4
        /// matches the four slots assigned below.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] OptInModelDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto)obj).EntityId,
                Setter = static (obj, value) => __set_OptInModelDto_EntityId((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)!,
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto)obj).ConsumerName,
                Setter = static (obj, value) => __set_OptInModelDto_ConsumerName((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ConsumerName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto).GetProperty("ConsumerName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info1);
            // Marks ConsumerName as non-nullable in both directions, so options that respect
            // nullable annotations reject a null here instead of passing it through.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto)obj).Contacts,
                Setter = static (obj, value) => __set_OptInModelDto_Contacts((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Contacts",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto).GetProperty("Contacts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>), global::System.Array.Empty<global::System.Type>(), null)!,
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>>(options, info2);
            // Contacts gets the same non-nullable marking as ConsumerName.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto)obj).Company,
                Setter = static (obj, value) => __set_OptInModelDto_Company((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Company",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto).GetProperty("Company", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto), global::System.Array.Empty<global::System.Type>(), null)!,
            };
            // Company keeps the default nullability flags, so unlike ConsumerName and Contacts it
            // is not marked non-nullable.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto>(options, info3);

            return properties;
        }

        /// <summary>
        /// Writes an OptInModelDto without consulting the per-property descriptors. For EntityId 7
        /// the output opens an object, writes 7 as a number member, writes ConsumerName as a string
        /// member, then lets the list and company handlers write the remaining values. Member names
        /// come from the PropName_ fields, not from the PropertyName strings above.
        /// </summary>
        private void OptInModelDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto? value)
        {
            // A null DTO becomes a bare JSON null rather than an empty object, and nothing else is
            // written for it.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_entityId, value.EntityId);
            // Utf8JsonWriter writes JSON null for a null string, so a null ConsumerName still
            // produces the member.
            writer.WriteString(PropName_consumerName, value.ConsumerName);
            // The name is written first so that the value the list handler emits lands under it.
            writer.WritePropertyName(PropName_contacts);
            IReadOnlyListOptInDetailDtoSerializeHandler(writer, value.Contacts);
            writer.WritePropertyName(PropName_company);
            OptInCompanyDtoSerializeHandler(writer, value.Company);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists three constructor parameters by position, 0 EntityId, 1 ConsumerName and 2
        /// Contacts, with no declared defaults and none nullable. Company is not among them, so it
        /// can only be filled through its property setter.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] OptInModelDtoCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                Name = "EntityId",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "ConsumerName",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Contacts",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        /// <inheritdoc/>
        public JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto> OptInUpdateRequestDto
        {
            // Returns the cached field, and on first read casts the result of Options.GetTypeInfo
            // to the typed form and stores it. There is no lock, so concurrent first reads may
            // each run the lookup, and the last assignment is kept.
            get => _OptInUpdateRequestDto ?? (_OptInUpdateRequestDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto)));
        }

        /// <summary>
        /// When the options hold a converter for OptInUpdateRequestDto,
        /// TryGetTypeInfoForRuntimeCustomConverter yields type info built around it, and the object
        /// description is skipped. Otherwise the type is described as an object made by its
        /// parameterless constructor, with the descriptors and handler defined below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto> Create_OptInUpdateRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => OptInUpdateRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = OptInUpdateRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A default NumberHandling leaves number handling to the options.
                jsonTypeInfo.NumberHandling = default;
            }
            // Set on both branches, so the result records this context as its source even when a
            // custom converter was found.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds two descriptors, EntityId and Contacts, bound to the given options, and the array
        /// length of 2 matches the two assigned slots.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] OptInUpdateRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto)obj).EntityId,
                Setter = static (obj, value) => __set_OptInUpdateRequestDto_EntityId((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)!,
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto)obj).Contacts,
                Setter = static (obj, value) => __set_OptInUpdateRequestDto_Contacts((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Contacts",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto).GetProperty("Contacts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>), global::System.Array.Empty<global::System.Type>(), null)!,
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>>(options, info1);
            // Contacts is marked non-nullable in both directions, as in OptInModelDto.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Follows the same pattern as the OptInModelDto writer. For EntityId 5 it writes an object
        /// holding the number 5, then the Contacts member whose value the list handler writes. A
        /// null request becomes JSON null.
        /// </summary>
        private void OptInUpdateRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_entityId, value.EntityId);
            writer.WritePropertyName(PropName_contacts);
            IReadOnlyListOptInContactUpdateDtoSerializeHandler(writer, value.Contacts);
            writer.WriteEndObject();
        }

        /// <inheritdoc/>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityAddressDto> EntityAddressDto
        {
            // Caches lazily in the same way as the OptInUpdateRequestDto property: a lookup
            // through Options on first read, and the stored field afterwards.
            get => _EntityAddressDto ?? (_EntityAddressDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityAddressDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Entities.EntityAddressDto)));
        }

        /// <summary>
        /// Builds EntityAddressDto metadata in the same shape as Create_OptInUpdateRequestDto,
        /// deferring to a runtime custom converter if the options have one.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityAddressDto> Create_EntityAddressDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Entities.EntityAddressDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityAddressDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Entities.EntityAddressDto>
                {
                    // No parameterized creator is given, so reading JSON builds an empty
                    // EntityAddressDto with the parameterless constructor and then fills it
                    // through the property setters.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Entities.EntityAddressDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EntityAddressDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityAddressDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = EntityAddressDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                // The options and object description are combined into the type info, and the
                // origin is recorded afterwards on both paths.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore 162, 219, 618
#pragma warning restore 414, 649, 1574, 1591, 8073
#pragma warning restore SYSLIB1104
