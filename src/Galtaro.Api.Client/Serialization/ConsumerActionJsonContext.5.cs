/*
 * Supplies System.Text.Json metadata for three opt-in data types, so the serializer reads and
 * writes them through ready-made getters, setters and writers rather than finding their members
 * itself. For each type a Create_ method first defers to any converter the options supply at run
 * time. Otherwise it builds object metadata whose property list comes lazily from a matching
 * PropInit method, and whose direct write path is a SerializeHandler. The public typed properties
 * cache the metadata that Options resolves for a type, so later reads reuse the stored instance.
 * OptInModelDto differs from the other two: it has no parameterless creator and is built by
 * passing deserialized values to its three-argument constructor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Enums;

#nullable enable

namespace Galtaro.Api.Client.Serialization
{
    /// <inheritdoc/>
    public partial class ConsumerActionJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Produces the metadata for OptInContactUpdateDto, either from a converter the options
        /// supply or from the object description below, and tags it with this context as its
        /// resolver.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto> Create_OptInContactUpdateDto(JsonSerializerOptions options)
        {
            // When the options supply a converter for this type, the metadata it yields is used as
            // is, and none of the object or property setup below runs.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto> typeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>
                {
                    // Deserialization starts from an instance made by the parameterless
                    // constructor and then fills it through the setters in
                    // OptInContactUpdateDtoPropInit. The initializer is a callback, so that array
                    // is built only when property metadata is first needed.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => OptInContactUpdateDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = OptInContactUpdateDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                typeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>(options, objectInfo);
                typeInfo.NumberHandling = default;
            }

            // Set on both paths, so the converter-backed metadata also reports this context as the
            // resolver that produced it.
            typeInfo.OriginatingResolver = this;
            return typeInfo;
        }

        /// <summary>
        /// Builds two descriptors, ContactId then OptInStatusId. Each names its CLR property and
        /// leaves JsonPropertyName null, so the options' naming policy decides the JSON key. Values
        /// are read and written through typed lambdas that cast the boxed instance back to
        /// OptInContactUpdateDto.
        /// </summary>
        private static JsonPropertyInfo[] OptInContactUpdateDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            // The setter goes through the __set_OptInContactUpdateDto_ContactId helper rather than
            // assigning the property directly. AttributeProviderFactory finds the property by name
            // and int return type only when its attributes are asked for.
            var property_contactId = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto)obj).ContactId,
                Setter = static (obj, value) => __set_OptInContactUpdateDto_ContactId((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ContactId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto).GetProperty("ContactId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(int), Array.Empty<Type>(), modifiers: null)
            };
            // Array position sets the order in which metadata-driven serialization emits
            // properties. The serialize handler writes the same two members in the same order, so
            // both paths produce the same layout.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, property_contactId);

            var property_optInStatusId = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto)obj).OptInStatusId,
                Setter = static (obj, value) => __set_OptInContactUpdateDto_OptInStatusId((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OptInStatusId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto).GetProperty("OptInStatusId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(int), Array.Empty<Type>(), modifiers: null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, property_optInStatusId);

            return properties;
        }

        /// <summary>
        /// Direct write path that emits the object straight from the instance without consulting
        /// the property descriptors. For example, ContactId 7 and OptInStatusId 2 yield an object
        /// with two numeric members, under the names held in PropName_contactId and
        /// PropName_optInStatusId.
        /// </summary>
        private void OptInContactUpdateDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto? value)
        {
            // A null instance is written as a JSON null rather than an empty object, and no start
            // or end object token is written for it.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_contactId, value.ContactId);
            writer.WriteNumber(PropName_optInStatusId, value.OptInStatusId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Typed accessor for OptInDetailDto metadata. The first read asks Options for it and
        /// stores the result in _OptInDetailDto, and every later read returns that stored instance.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto> OptInDetailDto
        {
            get => _OptInDetailDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto));
        }

        /// <summary>
        /// Same pattern as the OptInContactUpdateDto factory: a runtime converter wins if present,
        /// otherwise a parameterless constructor and six lazily built property descriptors are
        /// used.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto> Create_OptInDetailDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto> typeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => OptInDetailDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = OptInDetailDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                typeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>(options, objectInfo);
                typeInfo.NumberHandling = default;
            }

            typeInfo.OriginatingResolver = this;
            return typeInfo;
        }

        /// <summary>
        /// Six descriptors in the order Id, Contact, ContactType, ContactMediumEnum, Notes,
        /// optInStatusEnum. The two enum properties keep a null Converter, so their JSON form comes
        /// from whatever converter the options resolve for each enum type.
        /// </summary>
        private static JsonPropertyInfo[] OptInDetailDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[6];

            var property_id = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj).Id,
                Setter = static (obj, value) => __set_OptInDetailDto_Id((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(int), Array.Empty<Type>(), modifiers: null)
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, property_id);

            // Contact is typed string? and its setter passes the value on with the null-forgiving
            // operator, so a JSON null read for Contact is stored as null.
            var property_Contact = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj).Contact,
                Setter = static (obj, value) => __set_OptInDetailDto_Contact((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Contact",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto).GetProperty("Contact", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(string), Array.Empty<Type>(), modifiers: null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, property_Contact);

            var property_ContactType = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj).ContactType,
                Setter = static (obj, value) => __set_OptInDetailDto_ContactType((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ContactType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto).GetProperty("ContactType", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(string), Array.Empty<Type>(), modifiers: null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, property_ContactType);
            // Only ContactType gets these flags. When the options enforce nullable annotations, a
            // null read from JSON or returned by the getter for ContactType is rejected, while
            // Contact and Notes still accept null.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var property_ContactMediumEnum = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Entities.Enums.ContactMediumEnum>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj).ContactMediumEnum,
                Setter = static (obj, value) => __set_OptInDetailDto_ContactMediumEnum((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ContactMediumEnum",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto).GetProperty("ContactMediumEnum", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Entities.Enums.ContactMediumEnum), Array.Empty<Type>(), modifiers: null)
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, property_ContactMediumEnum);

            var property_Notes = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj).Notes,
                Setter = static (obj, value) => __set_OptInDetailDto_Notes((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Notes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto).GetProperty("Notes", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(string), Array.Empty<Type>(), modifiers: null)
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, property_Notes);

            // The JSON key starts from the CLR name optInStatusEnum, which begins in lower case.
            // Without a naming policy it is written exactly so, unlike the other five keys.
            var property_optInStatusEnum = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj).optInStatusEnum,
                Setter = static (obj, value) => __set_OptInDetailDto_optInStatusEnum((global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "optInStatusEnum",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto).GetProperty("optInStatusEnum", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum), Array.Empty<Type>(), modifiers: null)
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, property_optInStatusEnum);

            return properties;
        }

        /// <summary>
        /// Writes the six members in the same order as OptInDetailDtoPropInit. A null in Contact,
        /// ContactType or Notes comes out as a JSON null through WriteString, with no nullability
        /// check on this path.
        /// </summary>
        private void OptInDetailDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_contact, value.Contact);
            writer.WriteString(PropName_contactType, value.ContactType);
            // Enums are not written inline. The member name is written first, then the value is
            // handed to JsonSerializer with this context's ContactMediumEnum metadata, so its
            // converter decides whether the value appears as a number or a string.
            writer.WritePropertyName(PropName_contactMediumEnum);
            JsonSerializer.Serialize(writer, value.ContactMediumEnum, ContactMediumEnum);
            writer.WriteString(PropName_notes, value.Notes);
            writer.WritePropertyName(PropName_optInStatusEnum);
            // Same two-step write for the opt-in status, using the OptInStatusEnum metadata; the
            // name must precede the value, or the writer would be asked for a bare value inside an
            // object.
            JsonSerializer.Serialize(writer, value.optInStatusEnum, OptInStatusEnum);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Typed accessor for OptInModelDto metadata, cached in _OptInModelDto after the first
        /// lookup through Options, like the OptInDetailDto accessor.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto> OptInModelDto
        {
            get => _OptInModelDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto));
        }

        /// <summary>
        /// Metadata for OptInModelDto. Unlike the other two types it carries constructor parameter
        /// metadata, because instances are created from deserialized values rather than filled
        /// after construction.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto> Create_OptInModelDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto> typeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto>
                {
                    // ObjectCreator is null because the type is built only through its
                    // constructor. Deserialization collects values into args by constructor
                    // parameter position, as described by OptInModelDtoCtorParamInit, then calls
                    // the constructor: position 0 must be the int, 1 the string, 2 the
                    // IReadOnlyList of OptInDetailDto. A string or list absent from the JSON
                    // arrives as null and is passed on despite the null-forgiving casts. The
                    // constructor lookup for attributes uses the same three types in the same
                    // order, so it finds the constructor that is invoked.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto((int)args[0], (string?)args[1]!, (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>?)args[2]!),
                    PropertyMetadataInitializer = _ => OptInModelDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = OptInModelDtoCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, new Type[] { typeof(int), typeof(string), typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>) }, modifiers: null),
                    SerializeHandler = OptInModelDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Properties from OptInModelDtoPropInit are still registered, so serialization and
                // any members not covered by the constructor go through those descriptors.
                typeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto>(options, objectInfo);
                typeInfo.NumberHandling = default;
            }

            // Set after either branch, matching the other factories, so converter-backed and
            // described metadata both point back to this context.
            typeInfo.OriginatingResolver = this;
            return typeInfo;
        }
    }
}
