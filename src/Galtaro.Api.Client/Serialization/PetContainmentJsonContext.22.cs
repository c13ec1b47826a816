/*
 * Supplies System.Text.Json metadata for two DTOs so they can be serialized without
 * reflection-based discovery. For ProcessDto it builds five property descriptors, with getters,
 * setters and nullability flags. It also provides a writer that emits a ProcessDto directly to a
 * Utf8JsonWriter, handing nested values to the matching handlers for addresses, contact lists and
 * pet lists. For ReceiverOptionDto it exposes a lazily cached type-info property, backed by the
 * _ReceiverOptionDto field, and a factory that builds the metadata. A converter registered at
 * runtime in the options takes precedence over the metadata built here.
 */
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Api.Client.Serialization
{
    public partial class PetContainmentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns one descriptor per ProcessDto property, in the order EntityId, Name, Address,
        /// Contacts, Pets; the array index is that position, so the order here is the property
        /// order seen by metadata-driven serialization.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ProcessDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The fixed size of 5 must match the number of slots filled below; adding a property
            // means growing the array and filling the new index.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            // Each descriptor pairs a static getter cast from object with a setter that routes
            // through a __set_ProcessDto_ helper, so no reflection runs on read or write.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ProcessDto)obj).EntityId,
                Setter = static (obj, value) => __set_ProcessDto_EntityId((global::Galtaro.Data.Dto.PetContainment.ProcessDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // The descriptor is bound to these options; EntityId gets no nullability flags because
            // int cannot be null.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ProcessDto)obj).Name,
                Setter = static (obj, value) => __set_ProcessDto_Name((global::Galtaro.Data.Dto.PetContainment.ProcessDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // With RespectNullableAnnotations enabled in the options, a false IsGetNullable makes
            // serialization throw if the getter returns null.
            properties[1].IsGetNullable = false;
            // Likewise, a false IsSetNullable makes deserialization reject a JSON null for Name
            // instead of assigning it.
            properties[1].IsSetNullable = false;
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Entities.EntityAddressDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ProcessDto)obj).Address,
                Setter = static (obj, value) => __set_ProcessDto_Address((global::Galtaro.Data.Dto.PetContainment.ProcessDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Address",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto).GetProperty("Address", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Galtaro.Data.Dto.Entities.EntityAddressDto), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Entities.EntityAddressDto>(options, info2);
            // Address, Contacts and Pets below carry the same non-null flags, so each is enforced
            // in the same way as Name when the options opt in.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ProcessDto)obj).Contacts,
                Setter = static (obj, value) => __set_ProcessDto_Contacts((global::Galtaro.Data.Dto.PetContainment.ProcessDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Contacts",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto).GetProperty("Contacts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.PetLiteDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ProcessDto)obj).Pets,
                Setter = static (obj, value) => __set_ProcessDto_Pets((global::Galtaro.Data.Dto.PetContainment.ProcessDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Pets",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ProcessDto).GetProperty("Pets", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.PetLiteDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.PetContainment.PetLiteDto>>(options, info4);
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            // The caller receives the filled array; every slot from 0 to 4 is set before this
            // return.
            return properties;
        }

        /// <summary>
        /// Writes a ProcessDto straight to the writer: a null instance becomes the JSON literal
        /// null and nothing else is written.
        /// </summary>
        private void ProcessDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PetContainment.ProcessDto value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // The properties are written in the same order as the descriptors above, under the
            // names held in the PropName_ values.
            writer.WriteStartObject();
            writer.WriteNumber(PropName_entityId, value.EntityId);
            // When Name is null, Utf8JsonWriter.WriteString writes a JSON null value rather than
            // throwing.
            writer.WriteString(PropName_name, value.Name);
            // The property name must be written before the nested handler is called, because that
            // handler writes only a value; without the name, the writer would reject a bare value
            // inside an object.
            writer.WritePropertyName(PropName_address);
            this.EntityAddressDtoSerializeHandler(writer, value.Address);
            writer.WritePropertyName(PropName_contacts);
            this.ListEntityContactDtoSerializeHandler(writer, value.Contacts);
            writer.WritePropertyName(PropName_pets);
            this.ListPetLiteDtoSerializeHandler(writer, value.Pets);
            // This closes the object opened above; an exception from a nested handler leaves the
            // writer with the object still open.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the type information for the <see cref="global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto"/> type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto> ReceiverOptionDto
        {
            // The first read resolves through Options.GetTypeInfo and stores the result in
            // _ReceiverOptionDto, and later reads return the stored instance; the cast holds
            // because the requested type is ReceiverOptionDto.
            get => this._ReceiverOptionDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto>)this.Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto));
        }

        /// <summary>
        /// Builds ReceiverOptionDto metadata for the given options, unless a converter registered
        /// at runtime already covers the type, in which case that converter's type info is
        /// returned.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto> Create_ReceiverOptionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!this.TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto>
                {
                    // Deserialization creates the object with the parameterless constructor and
                    // then assigns properties; with no parameterized creator, no constructor
                    // arguments are bound from the JSON.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ReceiverOptionDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = this.ReceiverOptionDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PetContainment.ReceiverOptionDto>(options, objectInfo);
                // A null NumberHandling means the options-level number handling applies to this
                // type.
                jsonTypeInfo.NumberHandling = null;
            }
            // This runs on both paths, so type info from a runtime converter is also marked as
            // coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
